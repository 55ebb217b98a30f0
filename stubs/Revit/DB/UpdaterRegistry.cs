// Stands in for Revit's API: Autodesk.Revit.DB.UpdaterRegistry.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB;

public static class UpdaterRegistry
{
    class Trigger { public Document Document; public ElementFilter Filter; public ChangeType Change; }

    static readonly Dictionary<UpdaterId, (IUpdater Updater, Document Document)> updaters = new Dictionary<UpdaterId, (IUpdater, Document)>();
    static readonly Dictionary<UpdaterId, List<Trigger>> triggers = new Dictionary<UpdaterId, List<Trigger>>();

    public static void RegisterUpdater(IUpdater updater, bool isOptional) => RegisterUpdater(updater, null, isOptional);

    public static void RegisterUpdater(IUpdater updater, Document document, bool isOptional)
    {
        var id = updater.GetUpdaterId();
        if (updaters.ContainsKey(id)) throw new Exceptions.ArgumentException("The updater is already registered.");
        updaters[id] = (updater, document);
        triggers[id] = new List<Trigger>();
    }

    public static bool IsUpdaterRegistered(UpdaterId id) => updaters.ContainsKey(id);
    public static bool IsUpdaterRegistered(UpdaterId id, Document document) => updaters.TryGetValue(id, out var u) && (u.Document == null || u.Document == document);
    public static void UnregisterUpdater(UpdaterId id) { updaters.Remove(id); triggers.Remove(id); }
    public static void UnregisterUpdater(UpdaterId id, Document document) => UnregisterUpdater(id);

    public static void AddTrigger(UpdaterId id, ElementFilter filter, ChangeType change) => AddTrigger(id, null, filter, change);
    public static void AddTrigger(UpdaterId id, Document document, ElementFilter filter, ChangeType change) => triggers[id].Add(new Trigger { Document = document, Filter = filter, Change = change });
    public static void RemoveAllTriggers(UpdaterId id) => triggers[id].Clear();
    public static void RemoveDocumentTriggers(UpdaterId id, Document document) => triggers[id].RemoveAll(t => t.Document == document);

    internal static void Run(Document document, List<ElementId> modified, Dictionary<ElementId, HashSet<ElementId>> parameters)
    {
        foreach (var pair in updaters.ToList())
        {
            if (pair.Value.Document != null && pair.Value.Document != document) continue;
            var data = new UpdaterData(document);
            foreach (var trigger in triggers[pair.Key].Where(t => t.Document == null || t.Document == document))
            {
                data.Add(modified.Where(id => (trigger.Filter == null || trigger.Filter.PassesFilter(document, id))
                    && parameters.TryGetValue(id, out var changed) && changed.Contains(trigger.Change.ParameterId)), trigger.Change);
            }
            if (data.Modified.Count > 0) pair.Value.Updater.Execute(data);
        }
    }
}
