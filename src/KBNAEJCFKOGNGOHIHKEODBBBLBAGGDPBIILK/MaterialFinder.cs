namespace KBNAEJCFKOGNGOHIHKEODBBBLBAGGDPBIILK
{
    using System;
    using System.Linq;
    using Autodesk.Revit.DB;

    /// <summary>
    /// Finds a document's materials by name, for the family type updaters.
    /// </summary>
    public class MaterialFinder
    {
        private readonly Document document;

        public MaterialFinder(Document document)
        {
            this.document = document;
        }

        /// <summary>The material of that name, ignoring case; null when the document has none.</summary>
        public Material FindMaterial(string name) => new FilteredElementCollector(document).OfClass(typeof(Material)).Cast<Material>().FirstOrDefault(material => string.Equals(material.Name, name, StringComparison.OrdinalIgnoreCase));
    }
}
