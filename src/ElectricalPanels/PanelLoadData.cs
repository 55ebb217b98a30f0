/*
 * Groups the data gathered for one panel into one holder object: its family instance, electrical
 * system groups, load tables per phase and string key, item counts and connector data. Every
 * property has a private setter and is assigned only in the constructor, so the values are fixed
 * once the object is built, though the collections themselves stay mutable.
 */
namespace ElectricalPanels
{
    using System.Collections.Generic;
    using EPhases = Melvemex.EL.InterfaceLayer.EPhases;

    public class PanelLoadData
    {
        public Autodesk.Revit.DB.FamilyInstance FamilyInstancePanel { get; private set; }
        
        public List<ElectricalSystemGroup> LstElectricalSystems { get; private set; }

        /// <summary>
        /// Indexed by two keys, a phase and a string, with a string value; the class only stores
        /// these tables and computes nothing from them.
        /// </summary>
        public DoubleKeyDictionary<EPhases, string> DictionaryApparentLoadPerPhasePerLoadClassification { get; private set; }

        public DoubleKeyDictionary<EPhases, string> DictionaryTrueLoadPerPhasePerLoadClassification { get; private set; }

        /// <summary>
        /// The direct tables are kept apart from the two above and are never combined with them
        /// here.
        /// </summary>
        public DoubleKeyDictionary<EPhases, string> DictionaryDirectApparentLoadPerPhasePerLoadClassification { get; private set; }

        public DoubleKeyDictionary<EPhases, string> DictionaryDirectTrueLoadPerPhasePerLoadClassification { get; private set; }

        /// <summary>
        /// Maps a string key to an integer count, with no check that its keys match those of the
        /// load tables.
        /// </summary>
        public Dictionary<string, int> DictionaryNumberOfItemsPerLoadClassification { get; private set; }

        public Dictionary<string, int> DictionaryDirectNumberOfItemsPerLoadClassification { get; private set; }

        public ConnectorData ConnectorData { get; private set; }

        /// <param name="faFamilyInstancePanel">The family instance panel card.</param>
        /// <param name="furElectricalSystemGroup">The main electrical system group/s.</param>
        public PanelLoadData(Autodesk.Revit.DB.FamilyInstance faFamilyInstancePanel, List<ElectricalSystemGroup> furElectricalSystemGroup, DoubleKeyDictionary<EPhases, string> dicApparentLoadPerPhasePerLoadClassification, DoubleKeyDictionary<EPhases, string> dicTrueLoadPerPhasePerLoadClassification, DoubleKeyDictionary<EPhases, string> dicDirectApparentLoadPerPhasePerLoadClassification, DoubleKeyDictionary<EPhases, string> dicDirectTrueLoadPerPhasePerLoadClassification, Dictionary<string, int> dicNumberOfItemsPerLoadClassification, Dictionary<string, int> dicDirectNumberOfItemsPerLoadClassification, ConnectorData conConnectorData)
        {
            // Set global variables.
            FamilyInstancePanel = faFamilyInstancePanel;
            // Arguments are stored as given, without null checks, and the list and dictionaries
            // are shared references, so later changes the caller makes to them show through these
            // properties.
            LstElectricalSystems = furElectricalSystemGroup;
            DictionaryApparentLoadPerPhasePerLoadClassification = dicApparentLoadPerPhasePerLoadClassification;
            DictionaryTrueLoadPerPhasePerLoadClassification = dicTrueLoadPerPhasePerLoadClassification;
            DictionaryDirectApparentLoadPerPhasePerLoadClassification = dicDirectApparentLoadPerPhasePerLoadClassification;
            DictionaryDirectTrueLoadPerPhasePerLoadClassification = dicDirectTrueLoadPerPhasePerLoadClassification;
            DictionaryNumberOfItemsPerLoadClassification = dicNumberOfItemsPerLoadClassification;
            DictionaryDirectNumberOfItemsPerLoadClassification = dicDirectNumberOfItemsPerLoadClassification;
            ConnectorData = conConnectorData;
        }
    }
}
