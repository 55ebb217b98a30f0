// Stands in for Revit's API: Autodesk.Revit.ApplicationServices.Application.
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;

namespace Autodesk.Revit.ApplicationServices;

public class Application
{
    public string VersionNumber { get; set; } = "2021";
    public string VersionName { get; set; } = "Autodesk Revit 2021";
    public string VersionBuild { get; set; } = "20200426_1515(x64)";
    public DocumentSet Documents { get; } = new DocumentSet();
    public Creation.Application Create { get; } = new Creation.Application();

    public event EventHandler<ApplicationInitializedEventArgs> ApplicationInitialized;
    public event EventHandler<DocumentOpenedEventArgs> DocumentOpened;
    public event EventHandler<DocumentClosedEventArgs> DocumentClosed;
    public event EventHandler<DocumentSavedAsEventArgs> DocumentSavedAs;
    public event EventHandler<DocumentChangedEventArgs> DocumentChanged;
    public event EventHandler<FailuresProcessingEventArgs> FailuresProcessing;

    public string Username { get; set; } = System.Environment.UserName;

    public Document OpenDocumentFile(ModelPath modelPath, OpenOptions openOptions) => OpenDocumentFile(ModelPathUtils.ConvertModelPathToUserVisiblePath(modelPath));

    public Document OpenDocumentFile(string fileName)
    {
        foreach (Document open in Documents) if (open.PathName == fileName) return open;
        var document = new Document(this) { PathName = fileName, Title = System.IO.Path.GetFileNameWithoutExtension(fileName) };
        if (string.Equals(System.IO.Path.GetExtension(fileName), ".rfa", StringComparison.OrdinalIgnoreCase))
        {
            document.IsFamilyDocument = true;
            document.OwnerFamily = document.Add(new Family { Name = document.Title });
        }
        Documents.Insert(document);
        DocumentOpened?.Invoke(this, new DocumentOpenedEventArgs(document));
        return document;
    }

    internal void RaiseDocumentClosed(Document document) { Documents.Erase(document); DocumentClosed?.Invoke(this, new DocumentClosedEventArgs(document)); }
    internal void RaiseDocumentSavedAs(Document document) => DocumentSavedAs?.Invoke(this, new DocumentSavedAsEventArgs(document));
    internal void RaiseDocumentChanged(DocumentChangedEventArgs args) => DocumentChanged?.Invoke(this, args);
    internal void RaiseFailuresProcessing(FailuresProcessingEventArgs args) => FailuresProcessing?.Invoke(this, args);
}
