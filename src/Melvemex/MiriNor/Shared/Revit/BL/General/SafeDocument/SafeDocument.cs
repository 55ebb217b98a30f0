using Autodesk.Revit.UI;

namespace Melvemex.MiriNor.Shared.Revit.BL.General.SafeDocument
{
    /// <summary>
    /// Holds the UI document a tool works on; callers check UIDocument for null before use.
    /// </summary>
    public class SafeDocument
    {
        public SafeDocument(UIDocument uiDocument)
        {
            UIDocument = uiDocument;
        }

        public UIDocument UIDocument { get; }
    }
}
