using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

/// <summary>
/// Plays Revit's part: reads the add-in's manifest, creates its application class, starts it on
/// the stand-in and prints the ribbon it built. Given a command's class name, it then runs that
/// command against a stand-in document, as Revit does when its button is pressed.
/// </summary>
internal static class Program
{
    private static int Main(string[] args)
    {
        string folder = Path.GetDirectoryName(typeof(Program).Assembly.Location);
        XElement addIn = XDocument.Load(Path.Combine(folder, "SwitchRangeConfigurator.addin")).Root.Element("AddIn");
        string assemblyPath = Path.Combine(folder, (string)addIn.Element("Assembly"));
        string className = (string)addIn.Element("FullClassName");
        Console.WriteLine("Add-in: " + className + " in " + assemblyPath);

        var uiApplication = new UIApplication(new Autodesk.Revit.ApplicationServices.Application { VersionNumber = "2024" });
        var application = new UIControlledApplication(uiApplication);
        Assembly assembly = Assembly.LoadFrom(assemblyPath);
        try
        {
            var externalApplication = (IExternalApplication)Activator.CreateInstance(assembly.GetType(className, true));
            Console.WriteLine("OnStartup: " + externalApplication.OnStartup(application));
        }
        catch (Exception exception)
        {
            Console.WriteLine("OnStartup threw: " + exception);
        }

        foreach (string tab in Autodesk.Windows.ComponentManager.Ribbon.Tabs.Select(t => t.Name))
        {
            foreach (RibbonPanel panel in application.GetRibbonPanels(tab))
            {
                Console.WriteLine("Tab '" + tab + "', panel '" + panel.Name + "'" + (panel.Visible ? "" : " (hidden)"));
                foreach (RibbonItem item in panel.GetItems())
                {
                    Console.WriteLine("  " + item.GetType().Name + " '" + item.Name + "' text '" + item.ItemText + "'" + (item.Visible ? "" : " (hidden)"));
                    foreach (PushButton button in (item as SplitButton)?.GetItems() ?? new[] { item as PushButton }.Where(b => b != null).ToList())
                    {
                        Console.WriteLine("    PushButton '" + button.Name + "' text '" + button.ItemText + "' runs " + button.ClassName + " from " + button.AssemblyName);
                    }
                }
            }
        }

        if (args.Length == 0)
        {
            return 0;
        }
        // The pressed button names the command's assembly; without one, the add-in's assembly.
        PushButton pressed = Autodesk.Windows.ComponentManager.Ribbon.Tabs.Select(t => t.Name).SelectMany(application.GetRibbonPanels).SelectMany(p => p.GetItems())
            .SelectMany(i => (i as SplitButton)?.GetItems() ?? new[] { i as PushButton }.Where(b => b != null).ToList())
            .FirstOrDefault(b => b.ClassName == args[0]);
        Assembly commandAssembly = pressed == null ? assembly : Assembly.LoadFrom(pressed.AssemblyName);
        uiApplication.ActiveUIDocument = new UIDocument(new Document(uiApplication.Application) { Title = "Example project" });
        string message = string.Empty;
        try
        {
            var command = (IExternalCommand)Activator.CreateInstance(commandAssembly.GetType(args[0], true));
            Result result = command.Execute(new ExternalCommandData(uiApplication), ref message, new ElementSet());
            Console.WriteLine(args[0] + ".Execute: " + result + (message.Length > 0 ? " (" + message + ")" : ""));
        }
        catch (Exception exception)
        {
            Console.WriteLine(args[0] + ".Execute threw: " + exception);
        }
        return 0;
    }
}
