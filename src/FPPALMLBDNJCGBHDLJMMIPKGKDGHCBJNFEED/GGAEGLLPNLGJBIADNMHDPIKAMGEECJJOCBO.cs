/*
 * Declares separate Revit-side contracts. They cover a FileInfo source and a file event callback.
 * They also cover a family catalog with validation, a handler for parameter changes, and a
 * detector that rebuilds circuits from family instances.
 */
using System.Collections.Generic;
using System.IO;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public interface IFileInfoSource
    {
        System.IO.FileInfo FileInfo { get; }
    }

    /// <summary>
    /// The second argument is of type BeforeShowMessageEventArgs.
    /// </summary>
    public delegate void FileEventHandler(object sender, BeforeShowMessageEventArgs eventArgs);

    public interface IFamilyCatalog
    {
        System.Collections.Generic.List<string> LstFamilyNames { get; }
        System.Collections.Generic.List<Autodesk.Revit.DB.BuiltInCategory> LstFamilyCategories { get; }
        System.Collections.Generic.List<string> LstFamilyNamesWithExtension { get; }
        System.Collections.Generic.List<string> LstFamilySymbolNames { get; }
        /// <summary>
        /// Validate returns an exception-typed value rather than a bool, so the caller receives the
        /// result as an object.
        /// </summary>
        Melvemex.Shared.General.Exceptions.EDaltavoException Validate();
    }

    public interface IParameterChangeHandler
    {
        System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.Parameter> GetWritableParameters(Autodesk.Revit.DB.Document document, Autodesk.Revit.DB.Element element, bool includeReferencingElements);
        /// <summary>
        /// Execute takes the document, element and parameter together with a ScElDocumentContext
        /// value and an untyped context object.
        /// </summary>
        void Execute(Autodesk.Revit.DB.Document document, Autodesk.Revit.DB.Element element, Autodesk.Revit.DB.Parameter parameter, ScElDocumentContext level, object context);
    }

    public interface IMembershipDetector
    {
        /// <summary>
        /// Returns one list and passes a second list, the detected memberships, back through the
        /// out parameter.
        /// </summary>
        System.Collections.Generic.List<DAJNANDKEDANAPFLONFOBCIFDPMFIAAFHGPN> RecreateCircuits(System.Collections.Generic.List<Autodesk.Revit.DB.FamilyInstance> familyInstances, out System.Collections.Generic.List<KEKOMIFGCGHKIAAJNJCJCIEIGDPNGBGLPGJC> detectedMemberships);
    }
}
