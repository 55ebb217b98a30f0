namespace KBNAEJCFKOGNGOHIHKEODBBBLBAGGDPBIILK
{
    using System;
    using System.Linq;
    using Autodesk.Revit.DB;

    /// <summary>
    /// Finds a document's materials by name, for the family type updaters.
    /// </summary>
    public class ECCEOMEGGBIMBDIIHIDBFNONCNOPCMLBGCGI
    {
        private readonly Document document;

        public ECCEOMEGGBIMBDIIHIDBFNONCNOPCMLBGCGI(Document document)
        {
            this.document = document;
        }

        /// <summary>The material of that name, ignoring case; null when the document has none.</summary>
        public Material GBHOKONJLIFEICGDPEFGLDONACNEECDEOFCO(string name) => new FilteredElementCollector(document).OfClass(typeof(Material)).Cast<Material>().FirstOrDefault(material => string.Equals(material.Name, name, StringComparison.OrdinalIgnoreCase));
    }
}
