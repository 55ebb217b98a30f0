using Autodesk.Revit.DB;

namespace Families
{
    /// <summary>
    /// Loads families into one document with the given load options.
    /// </summary>
    public class FamilyLoader
    {
        private readonly IFamilyLoadOptions options;
        private readonly Document document;

        public FamilyLoader(IFamilyLoadOptions options, Document document)
        {
            this.options = options;
            this.document = document;
        }
    }
}
