/*
 * Bundles, for one electrical system, a connector list, a sub-circuit list, four load tables keyed
 * first by an EPhases value and then by a string, and two item-count dictionaries keyed by string.
 * Nothing is computed here: the constructor stores each argument as given, and the private setters
 * keep properties from being reassigned outside the class. The load tables come as apparent and
 * true pairs, each with a parallel pair named Direct, and the two count dictionaries follow the
 * same split. Because references are stored, later changes a caller makes to those lists or
 * dictionaries show through this object.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED;
using System.Collections.Generic;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    // Fact sheet (all elements wthin a system)
    // contains model data for one system

    public class SystemFactSheet
    {
        public ElectricalSystem ElectricalSystem { get; private set; }
        public List<DAJNANDKEDANAPFLONFOBCIFDPMFIAAFHGPN> LstConnectedConnectorsWithConnectorData { get; private set; }
        public List<MLMOMDEFIMHKPOJHONNPMCKHJNOFGGJAOLCI> LstSubCircuitData { get; private set; }

        public NumericTwoLevelDictionary<Melvemex.EL.InterfaceLayer.EPhases, string> DictionaryApparentLoadPerPhasePerLoadClassification { get; private set; }
        public NumericTwoLevelDictionary<Melvemex.EL.InterfaceLayer.EPhases, string> DictionaryTrueLoadPerPhasePerLoadClassification { get; private set; }

        public NumericTwoLevelDictionary<Melvemex.EL.InterfaceLayer.EPhases, string> DictionaryDirectApparentLoadPerPhasePerLoadClassification { get; private set; }
        public NumericTwoLevelDictionary<Melvemex.EL.InterfaceLayer.EPhases, string> DictionaryDirectTrueLoadPerPhasePerLoadClassification { get; private set; }

        public Dictionary<string, int> DictionaryNumberOfItemsPerLoadClassification { get; private set; }
        public Dictionary<string, int> DictionaryDirectNumberOfItemsPerLoadClassification { get; private set; }

        /// <summary>
        /// Arguments map by position: a is the system, b the connector list, c the sub-circuit
        /// list, d and e the apparent and true load tables, f and g their Direct counterparts, and
        /// h and i the two item counts.
        /// </summary>
        public SystemFactSheet(ElectricalSystem a, List<DAJNANDKEDANAPFLONFOBCIFDPMFIAAFHGPN> b, List<MLMOMDEFIMHKPOJHONNPMCKHJNOFGGJAOLCI> c, NumericTwoLevelDictionary<Melvemex.EL.InterfaceLayer.EPhases, string> d, NumericTwoLevelDictionary<Melvemex.EL.InterfaceLayer.EPhases, string> e, NumericTwoLevelDictionary<Melvemex.EL.InterfaceLayer.EPhases, string> f, NumericTwoLevelDictionary<Melvemex.EL.InterfaceLayer.EPhases, string> g, Dictionary<string, int> h, Dictionary<string, int> i)
        {
            ElectricalSystem = a;
            LstSubCircuitData = c;            
            LstConnectedConnectorsWithConnectorData = b;
            DictionaryApparentLoadPerPhasePerLoadClassification = d;
            DictionaryTrueLoadPerPhasePerLoadClassification = e;
            DictionaryDirectApparentLoadPerPhasePerLoadClassification = f;
            DictionaryDirectTrueLoadPerPhasePerLoadClassification = g;
            DictionaryNumberOfItemsPerLoadClassification = h;
            DictionaryDirectNumberOfItemsPerLoadClassification = i;
        }
    }

}
