// Stands in for Revit's API: Autodesk.Revit.UI.UIControlledApplication.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Windows;
using RibbonPanel = Autodesk.Revit.UI.RibbonPanel;
using RibbonTab = Autodesk.Windows.RibbonTab;

namespace Autodesk.Revit.UI;

public class UIControlledApplication
{
    public const string AddInsTab = "Add-Ins";
    readonly Dictionary<string, List<RibbonPanel>> panels = new Dictionary<string, List<RibbonPanel>> { [AddInsTab] = new List<RibbonPanel>() };

    // Revit keeps the full application here, out of the add-in's public reach during startup.
    readonly UIApplication m_uiapplication;

    public UIControlledApplication(UIApplication uiApplication) : this(new ControlledApplication(uiApplication.Application)) { m_uiapplication = uiApplication; }

    public UIControlledApplication(ControlledApplication controlledApplication)
    {
        ControlledApplication = controlledApplication;
        if (!ComponentManager.Ribbon.Tabs.Any(t => t.Name == AddInsTab))
            ComponentManager.Ribbon.Tabs.Add(new RibbonTab { Id = AddInsTab, Name = AddInsTab, Title = AddInsTab, AutomationName = AddInsTab });
    }

    public ControlledApplication ControlledApplication { get; }
    public AddInId ActiveAddInId { get; set; }
    public bool IsLateAddinLoading { get; set; }

    public void CreateRibbonTab(string tabName)
    {
        if (panels.ContainsKey(tabName)) throw new Exceptions.ArgumentException("Tab exists: " + tabName);
        panels[tabName] = new List<RibbonPanel>();
        ComponentManager.Ribbon.Tabs.Add(new RibbonTab { Id = tabName, Name = tabName, Title = tabName, AutomationName = tabName });
    }

    public RibbonPanel CreateRibbonPanel(string panelName) => CreateRibbonPanel(AddInsTab, panelName);

    public RibbonPanel CreateRibbonPanel(string tabName, string panelName)
    {
        if (!panels.TryGetValue(tabName, out var list)) throw new Exceptions.ArgumentException("No tab: " + tabName);
        if (list.Any(p => p.Name == panelName)) throw new Exceptions.ArgumentException("Panel exists: " + panelName);
        var panel = new RibbonPanel(panelName);
        list.Add(panel);
        ComponentManager.Ribbon.Tabs.First(t => t.Name == tabName).Panels.Add(panel.Host);
        return panel;
    }

    public List<RibbonPanel> GetRibbonPanels() => GetRibbonPanels(AddInsTab);

    public List<RibbonPanel> GetRibbonPanels(string tabName)
    {
        if (!panels.TryGetValue(tabName, out var list)) throw new Exceptions.ArgumentException("No tab: " + tabName);
        return list.ToList();
    }
}
