using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace SettingsServices
{
    /// <summary>
    /// What the configurator knows of the open project: its loaded families by name. Initialize
    /// forgets them, Refresh reads them from the document again.
    /// </summary>
    public class ProjectSettingsManager
    {
        private readonly Document document;

        public ProjectSettingsManager(Document document)
        {
            this.document = document;
        }

        public IDictionary<string, Family> Families { get; } = new Dictionary<string, Family>();

        public void Initialize()
        {
            Families.Clear();
        }

        public void Refresh()
        {
            foreach (Family family in new FilteredElementCollector(document).OfClass(typeof(Family)).Cast<Family>())
            {
                Families[family.Name] = family;
            }
        }
    }
}
