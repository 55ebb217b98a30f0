// Stands in for Revit's API (not Revit): a plain in-memory replacement so the add-in builds and runs without Revit.
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Windows;

namespace Autodesk.Revit.UI
{
    /// <summary>Records the tabs and panels an add-in creates; panels outside a named tab go to the add-ins tab.</summary>
    public class UIControlledApplication
    {
        public const string AddInsTab = "Add-Ins";
        private readonly Dictionary<string, List<RibbonPanel>> panels = new Dictionary<string, List<RibbonPanel>> { { AddInsTab, new List<RibbonPanel>() } };

        /// <summary>Revit keeps the full application here, out of the add-in's reach during startup.</summary>
        private readonly UIApplication m_uiapplication;

        public UIControlledApplication(UIApplication uiApplication)
        {
            m_uiapplication = uiApplication;
            ControlledApplication = new ControlledApplication(uiApplication.Application);
        }

        public ControlledApplication ControlledApplication { get; }

        public bool IsLateAddinLoading { get; set; }

        public IEnumerable<string> TabNames => panels.Keys;

        public void CreateRibbonTab(string tabName)
        {
            if (panels.ContainsKey(tabName))
            {
                throw new Exceptions.ArgumentException("A tab with this name already exists.");
            }
            panels.Add(tabName, new List<RibbonPanel>());
            ComponentManager.Ribbon.Tabs.Add(new RibbonTab { Id = tabName, Name = tabName, Title = tabName });
        }

        public RibbonPanel CreateRibbonPanel(string panelName) => CreateRibbonPanel(AddInsTab, panelName);

        public RibbonPanel CreateRibbonPanel(string tabName, string panelName)
        {
            if (!panels.TryGetValue(tabName, out var list))
            {
                throw new Exceptions.ArgumentException("No tab with this name exists.");
            }
            if (list.Any(p => p.Name == panelName))
            {
                throw new Exceptions.ArgumentException("A panel with this name already exists on the tab.");
            }
            var panel = new RibbonPanel(panelName);
            list.Add(panel);
            return panel;
        }

        public List<RibbonPanel> GetRibbonPanels() => GetRibbonPanels(AddInsTab);

        public List<RibbonPanel> GetRibbonPanels(string tabName)
        {
            if (!panels.TryGetValue(tabName, out var list))
            {
                throw new Exceptions.ArgumentException("No tab with this name exists.");
            }
            return new List<RibbonPanel>(list);
        }
    }
}
