// Stands in for Revit's API: Autodesk.Revit.UI.SplitButton.
using System.Collections.Generic;

namespace Autodesk.Revit.UI;

public class SplitButton : RibbonButton
{
    readonly List<PushButton> items = new List<PushButton>();

    public SplitButton(SplitButtonData data) : base(data) { }

    public bool IsSynchronizedWithCurrentItem { get; set; } = true;

    public PushButton AddPushButton(PushButtonData data)
    {
        var button = new PushButton(data);
        items.Add(button);
        return button;
    }

    public IList<PushButton> GetItems() => items;
}
