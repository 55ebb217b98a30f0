using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;

using Autodesk.Revit.DB.Electrical;

using Melvemex.EL.InterfaceLayer;

namespace DorriZo
{
    #region Phases&Load (Combined)

    /// <summary>
    /// Data structure to hold the necessary information to create an Revit Electrical Connection
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public class PhasesAndLoad
    {
        /// <summary>
        /// Shown only in the debugger display; it sums each load dictionary so the two totals can
        /// be compared at a glance while debugging. Reading it calls GetSum on both dictionaries,
        /// so neither may be null while an instance is inspected.
        /// </summary>
        private string DebuggerDisplay
        {
            get
            {
                // The text starts with a separator and has no label before it. Invariant culture
                // keeps the decimal separator the same whatever the user's regional settings are.
                return "; ApparentDict: " +
                       DictionaryApparentLoadPerPhasePerLoadClassification.GetSum().ToString("FORMAT_PLACEHOLDER", CultureInfo.InvariantCulture) +
                       "; TrueDict: " +
                       DictionaryTrueLoadPerPhasePerLoadClassification.GetSum().ToString("FORMAT_PLACEHOLDER", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Gets the Voltage
        /// </summary>
        public double Voltage { get; }


        /// <summary>
        /// Gets the NumberOfPoles
        /// </summary>
        public int NumberOfPoles { get; }

        /// <summary>
        /// Property of the Dictionary of the apparent loads per phase/ per load classification
        /// </summary>
        public KeyyValuePairClassWithUndo<EPhases, string> DictionaryApparentLoadPerPhasePerLoadClassification { get; private set; }

        /// <summary>
        /// Property of the Dictionary of the true loads per phase/ per load classification
        /// </summary>
        public KeyyValuePairClassWithUndo<EPhases, string> DictionaryTrueLoadPerPhasePerLoadClassification { get; private set; }

        /// <summary>
        /// Gets the Dictionary of NumberOfItemsPerLoadClassification
        /// </summary>
        public Dictionary<string, int> DictionaryNumberOfItemsPerLoadClassification { get; private set; }

        /// <summary>
        /// Initializes a new instance of the PhasesAndLoad class
        /// </summary>
        /// <param name="voltage"></param>
        /// <param name="numberOfPoles"></param>
        /// <param name="dictionaryApparentLoadPerPhasePerLoadClassification"></param>
        /// <param name="dictionaryTrueLoadPerPhasePerLoadClassification"></param>
        /// <param name="dictionaryNumberOfItemsPerLoadClassification"></param>
        public PhasesAndLoad(double voltage, int numberOfPoles, KeyyValuePairClassWithUndo<EPhases, string> dictionaryApparentLoadPerPhasePerLoadClassification, KeyyValuePairClassWithUndo<EPhases, string> dictionaryTrueLoadPerPhasePerLoadClassification, Dictionary<string, int> dictionaryNumberOfItemsPerLoadClassification)
        {
            // No check is made on the values. A zero or negative voltage, a zero pole count and
            // null dictionaries are all accepted as they come.
            Voltage = voltage;
            NumberOfPoles = numberOfPoles;
            // The dictionaries are stored as the references passed in, with no copy. The caller
            // and this instance therefore share them, and undo or edits made through either one
            // show up in the other.
            DictionaryApparentLoadPerPhasePerLoadClassification = dictionaryApparentLoadPerPhasePerLoadClassification;
            DictionaryTrueLoadPerPhasePerLoadClassification = dictionaryTrueLoadPerPhasePerLoadClassification;
            DictionaryNumberOfItemsPerLoadClassification = dictionaryNumberOfItemsPerLoadClassification;
        }
    }

    #endregion Phases&Load(Combined)

    #region Phases

    /// <summary>
    /// Data which is necessary to save changed parameters of  the tree list view,
    /// after a phase change
    /// </summary>
    public class Phases
    {
        /// <summary>
        /// Gets the PhaseOld
        /// </summary>
        public EPhases PhaseOld { get; private set; }
        /// <summary>
        /// Gets the PhaseNew
        /// </summary>
        public EPhases PhaseNew { get; private set; }

        /// <summary>
        /// Initializes a new instance of the Phases class
        /// </summary>
        public Phases(EPhases phaseOld, EPhases phaseNew)
        {
            // Both values are stored with no comparison between them. A change where the old and
            // new phase are the same is still recorded and passed on to whoever saves the tree
            // list view parameters.
            PhaseOld = phaseOld;
            PhaseNew = phaseNew;
        }
    }

    #endregion Phases

    #region ConnectedItemData

    /// <summary>
    /// Data structure to hold the necessary information to create an ConnectedItem
    /// </summary>
    public class ConnectedItemData
    {
        /// <summary>
        /// Gets the ElectricalSystem
        /// </summary>
        public Autodesk.Revit.DB.Electrical.ElectricalSystem ElectricalSystem { get; private set; }
        /// <summary>
        /// Gets the LstConnectedConnectorsWithConnectorData
        /// </summary>
        public List<ConnectedConnectorData> LstConnectedConnectorsWithConnectorData { get; private set; }
        /// <summary>
        /// Gets the subcircuit numbering of the electrical system 
        /// </summary>
        public string SubCircuit { get; private set; }
        /// <summary>
        /// Gets the dictionary of apparent loads per phase/ per load classification
        /// </summary>
        public KeyyValuePairClassWithUndo<EPhases, string> DictionaryApparentLoadPerPhasePerLoadClassification { get; private set; }
        /// <summary>
        /// Gets the dictionary of true loads per phase/ per load classification
        /// </summary>
        public KeyyValuePairClassWithUndo<EPhases, string> DictionaryTrueLoadPerPhasePerLoadClassification { get; private set; }
        /// <summary>
        /// Gets the dictionary of directly apparent loads per phase/ per load classification
        /// </summary>
        public KeyyValuePairClassWithUndo<EPhases, string> DictionaryDirectApparentLoadPerPhasePerLoadClassification { get; private set; }
        /// <summary>
        /// Gets the dictionary of directly true loads per phase/ per load classification
        /// </summary>
        public KeyyValuePairClassWithUndo<EPhases, string> DictionaryDirectTrueLoadPerPhasePerLoadClassification { get; private set; }

        /// <summary>
        /// Gets the DictionaryNumberOfItemsPerLoadClassification
        /// </summary>
        public Dictionary<string, int> DictionaryNumberOfItemsPerLoadClassification { get; private set; }
        /// <summary>
        /// Gets the number of direct elements of the respective load classifications
        /// </summary>
        public Dictionary<string, int> DictionaryDirectNumberOfItemsPerLoadClassification { get; private set; }

        /// <summary>
        /// Initializes a new instance of the ConnectedItemData class
        /// </summary>
        /// <param name="elSys"></param>
        /// <param name="connectors"></param>
        /// <param name="subcircuit"></param>
        /// <param name="dictionaryApparentLoadPerPhasePerLoadClassification"></param>
        /// <param name="dictionaryTrueLoadPerPhasePerLoadClassification"></param>
        /// <param name="dictionaryDirectApparentLoadPerPhasePerLoadClassification"></param>
        /// <param name="dictionaryDirectTrueLoadPerPhasePerLoadClassification"></param>
        /// <param name="dictionaryNumberOfItemsPerLoadClassification"></param>
        /// <param name="dictionaryDirectNumberOfItemsPerLoadClassification"></param>
        public ConnectedItemData(Autodesk.Revit.DB.Electrical.ElectricalSystem elSys, List<ConnectedConnectorData> connectors, string subcircuit, KeyyValuePairClassWithUndo<EPhases, string> dictionaryApparentLoadPerPhasePerLoadClassification, KeyyValuePairClassWithUndo<EPhases, string> dictionaryTrueLoadPerPhasePerLoadClassification, KeyyValuePairClassWithUndo<EPhases, string> dictionaryDirectApparentLoadPerPhasePerLoadClassification, KeyyValuePairClassWithUndo<EPhases, string> dictionaryDirectTrueLoadPerPhasePerLoadClassification, Dictionary<string, int> dictionaryNumberOfItemsPerLoadClassification, Dictionary<string, int> dictionaryDirectNumberOfItemsPerLoadClassification)
        {
            // Every argument is assigned by reference and nothing is validated. The connector list
            // and the dictionaries stay shared with the caller, and a later change on either side
            // is seen by both.
            ElectricalSystem = elSys;
            LstConnectedConnectorsWithConnectorData = connectors;
            SubCircuit = subcircuit;
            //ungrouped count
            DictionaryApparentLoadPerPhasePerLoadClassification = dictionaryApparentLoadPerPhasePerLoadClassification;
            // This pair carries the total loads of the circuit, including items reached
            // indirectly. The direct pair below carries only the items connected straight to it. A
            // caller must not pass the same instance for both, or a change to one will also change
            // the other.
            DictionaryTrueLoadPerPhasePerLoadClassification = dictionaryTrueLoadPerPhasePerLoadClassification;
            // grouped
            DictionaryDirectApparentLoadPerPhasePerLoadClassification = dictionaryDirectApparentLoadPerPhasePerLoadClassification;
            // The direct dictionaries hold the load of the items attached straight to this
            // circuit. Their sums are expected to be no greater than the matching totals above,
            // but this constructor does not enforce that.
            DictionaryDirectTrueLoadPerPhasePerLoadClassification = dictionaryDirectTrueLoadPerPhasePerLoadClassification;

            // The counts are keyed by load classification only, with no phase. An item that spans
            // several phases is therefore counted once per classification and not once per phase.
            DictionaryNumberOfItemsPerLoadClassification = dictionaryNumberOfItemsPerLoadClassification;
            // As with the loads, direct counts cover only the immediately connected items. The
            // total counts above also include the items beneath them.
            DictionaryDirectNumberOfItemsPerLoadClassification = dictionaryDirectNumberOfItemsPerLoadClassification;
        }
    }

    #endregion ConnectedItemData
}
