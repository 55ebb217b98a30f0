// Stands in for Revit's API: Autodesk.Revit.DB.Document.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.Exceptions;

namespace Autodesk.Revit.DB;

public class Document
{
    readonly Dictionary<ElementId, Element> elements = new Dictionary<ElementId, Element>();
    readonly List<Action> undoLog = new List<Action>();
    readonly List<ElementId> added = new List<ElementId>(), modified = new List<ElementId>(), deleted = new List<ElementId>();
    readonly Dictionary<ElementId, HashSet<ElementId>> changedParameters = new Dictionary<ElementId, HashSet<ElementId>>();
    readonly List<FailureMessage> failures = new List<FailureMessage>();
    long nextId = 100000;
    FamilyManager familyManager;
    readonly WorksetTable worksetTable = new WorksetTable();

    public Document(Application application = null)
    {
        Application = application ?? new Application();
        Create = new Creation.Document(this);
        FamilyCreate = new Creation.FamilyItemFactory(this);
        Settings = new Settings(this);
    }

    public Application Application { get; }
    public Creation.Document Create { get; }
    public Creation.FamilyItemFactory FamilyCreate { get; }
    public string Title { get; set; } = "Project1";
    public string PathName { get; set; } = "";
    public bool IsFamilyDocument { get; set; }
    public bool IsWorkshared { get; set; }
    public bool IsModified { get; private set; }
    public bool IsModifiable => ActiveTransaction != null;
    public IDictionary<ElementId, string> ElementOwners { get; } = new Dictionary<ElementId, string>();
    public IDictionary<ElementId, ModelUpdatesStatus> CentralUpdates { get; } = new Dictionary<ElementId, ModelUpdatesStatus>();
    public BindingMap ParameterBindings { get; } = new BindingMap();
    public WorksetTable GetWorksetTable() => worksetTable;
    public bool HasAllChangesFromCentral() => CentralUpdates.Count == 0;
    public ModelPath GetWorksharingCentralModelPath() => ModelPathUtils.ConvertUserVisiblePathToModelPath(PathName);
    public View ActiveView { get; set; }
    public Family OwnerFamily { get; set; }
    public ProjectInfo ProjectInformation { get; set; }
    public Settings Settings { get; }
    public Units Units { get; set; } = new Units(UnitSystem.Metric);
    public FamilyManager FamilyManager => IsFamilyDocument ? familyManager ??= new FamilyManager(this) : null;
    internal Transaction ActiveTransaction { get; set; }
    internal int OpenGroups { get; set; }
    internal IEnumerable<Element> Elements => elements.Values;

    public T Add<T>(T element) where T : Element
    {
        element.Document = this;
        element.Id = new ElementId(nextId++);
        elements[element.Id] = element;
        if (IsModifiable) { added.Add(element.Id); undoLog.Add(() => elements.Remove(element.Id)); }
        return element;
    }

    public Element GetElement(ElementId id) => id != null && elements.TryGetValue(id, out var element) ? element : null;
    public Element GetElement(Reference reference) => GetElement(reference?.ElementId);
    public Element GetElement(string uniqueId) => elements.Values.FirstOrDefault(e => e.UniqueId == uniqueId);

    public ICollection<ElementId> Delete(ElementId id) => Delete(new List<ElementId> { id });

    public ICollection<ElementId> Delete(ICollection<ElementId> ids)
    {
        RequireTransaction();
        var gone = new List<ElementId>();
        var queue = new Queue<Element>(ids.Select(GetElement).Where(e => e != null));
        while (queue.Count > 0)
        {
            var element = queue.Dequeue();
            if (!elements.Remove(element.Id)) continue;
            gone.Add(element.Id);
            deleted.Add(element.Id);
            undoLog.Add(() => elements[element.Id] = element);
            foreach (var dependent in elements.Values.Where(e => e.DependsOn(element)).ToList()) queue.Enqueue(dependent);
        }
        return gone;
    }

    public Family LoadFamily(Document targetDocument, IFamilyLoadOptions familyLoadOptions)
    {
        if (!IsFamilyDocument) throw new Exceptions.InvalidOperationException("This is not a family document.");
        if (targetDocument.IsModifiable) throw new Exceptions.InvalidOperationException("The target document is modifiable.");
        return FamilyLoading.Load(this, targetDocument, familyLoadOptions);
    }

    public bool LoadFamily(string filename) => LoadFamily(filename, null, out _);
    public bool LoadFamily(string filename, out Family family) => LoadFamily(filename, null, out family);

    public bool LoadFamily(string filename, IFamilyLoadOptions familyLoadOptions, out Family family)
    {
        RequireTransaction();
        var source = FamilyLoading.Open(this, filename);
        var existing = source == null ? null : Elements.OfType<Family>().FirstOrDefault(f => f.Name == source.Title);
        family = source == null ? null : FamilyLoading.Load(source, this, familyLoadOptions);
        return family != null && family != existing;
    }

    public Document EditFamily(Family loadedFamily)
    {
        if (IsModifiable) throw new Exceptions.InvalidOperationException("The document is modifiable.");
        return FamilyLoading.Edit(loadedFamily);
    }

    public void PostFailure(FailureMessage message) { RequireTransaction(); failures.Add(message); }
    public void Regenerate() => RequireTransaction();
    public Units GetUnits() => Units;

    public bool Close() => Close(true);
    public bool Close(bool saveModified)
    {
        if (IsModifiable) throw new Exceptions.InvalidOperationException("A transaction is open.");
        Application.RaiseDocumentClosed(this);
        return true;
    }

    public void SaveAs(string filepath)
    {
        PathName = filepath;
        Title = System.IO.Path.GetFileNameWithoutExtension(filepath);
        IsModified = false;
        Application.RaiseDocumentSavedAs(this);
    }

    internal void RequireTransaction()
    {
        if (!IsModifiable) throw new ModificationOutsideTransactionException();
    }

    internal void Changed(Element element, Action undo, ElementId parameterId = null)
    {
        if (element.Document != this || !elements.ContainsKey(element.Id)) return;
        RequireTransaction();
        if (!added.Contains(element.Id) && !modified.Contains(element.Id)) modified.Add(element.Id);
        if (parameterId != null)
        {
            if (!changedParameters.TryGetValue(element.Id, out var set)) changedParameters[element.Id] = set = new HashSet<ElementId>();
            set.Add(parameterId);
        }
        if (undo != null) undoLog.Add(undo);
    }

    internal int UndoMark => undoLog.Count;
    internal void ForgetUndo() => undoLog.Clear();

    internal void UndoTo(int mark)
    {
        for (int i = undoLog.Count - 1; i >= mark; i--) undoLog[i]();
        undoLog.RemoveRange(mark, undoLog.Count - mark);
    }

    internal TransactionStatus Finish(Transaction transaction, int mark, bool commit)
    {
        if (commit) UpdaterRegistry.Run(this, modified, changedParameters);
        if (commit && failures.Count > 0)
        {
            var accessor = new FailuresAccessor(this, failures, transaction.GetName());
            var result = transaction.GetFailureHandlingOptions().Preprocessor?.PreprocessFailures(accessor) ?? FailureProcessingResult.Continue;
            if (result == FailureProcessingResult.Continue) Application.RaiseFailuresProcessing(new FailuresProcessingEventArgs(accessor));
            commit = result != FailureProcessingResult.ProceedWithRollBack && failures.All(f => f.Severity == FailureSeverity.Warning);
        }
        var changes = new DocumentChangedEventArgs(this, added.ToList(), modified.ToList(), deleted.ToList(), new List<string> { transaction.GetName() });
        failures.Clear(); added.Clear(); modified.Clear(); deleted.Clear(); changedParameters.Clear();
        ActiveTransaction = null;
        if (!commit)
        {
            UndoTo(mark);
            return TransactionStatus.RolledBack;
        }
        if (OpenGroups == 0) undoLog.Clear();
        IsModified = true;
        Application.RaiseDocumentChanged(changes);
        return TransactionStatus.Committed;
    }
}
