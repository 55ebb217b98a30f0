// Stands in for Revit's API: Autodesk.Revit.UI.RibbonPanel.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.UI;

public class RibbonPanel
{
    readonly List<RibbonItem> items = new List<RibbonItem>();

    public RibbonPanel(string name)
    {
        Name = name;
        Title = name;
        Host = new Autodesk.Windows.RibbonPanel { Source = { Id = name, Title = name, AutomationName = name } };
    }

    internal Autodesk.Windows.RibbonPanel Host { get; }

    public string Name { get; set; }
    public string Title { get; set; }
    public bool Visible { get; set; } = true;
    public bool Enabled { get; set; } = true;

    public RibbonItem AddItem(RibbonItemData data)
    {
        RibbonItem item = data switch
        {
            PushButtonData push => new PushButton(push),
            SplitButtonData split => new SplitButton(split),
            _ => throw new Exceptions.ArgumentException(data.GetType().Name)
        };
        items.Add(item);
        Host.Source.Items.Add(item.Host);
        return item;
    }

    public IList<RibbonItem> GetItems() => items;
}
