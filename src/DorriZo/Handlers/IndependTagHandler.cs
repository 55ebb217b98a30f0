/*
 * Looks up an independent tag's type element, giving null when it is not a FamilySymbol.
 */
namespace DorriZo.Handlers
{
    using Autodesk.Revit.DB;

    public static class IndependTagHandler
    {
        public static FamilySymbol GetTypePlease(this IndependentTag indTag)
        {
            return indTag.Document.GetElement(indTag.GetTypeId()) as FamilySymbol;
        }
    }
}
