using System.Collections.Generic;
using EPhases = Melvemex.EL.InterfaceLayer.EPhases;

/// <summary>
/// Electrical data read from a connector's circuit: its power factor, system number, the
/// apparent and true load per phase and load classification, and the item count per load
/// classification.
/// </summary>
public class ConnectorData
{
    public double PowerFactor { get; private set; }

    public int SystemNumber { get; private set; }

    public DoubleKeyDictionary<EPhases, string> DictionaryApparentLoadPerPhasePerLoadClassification { get; private set; }

    public DoubleKeyDictionary<EPhases, string> DictionaryTrueLoadPerPhasePerLoadClassification { get; private set; }

    public Dictionary<string, int> DictionaryNumberOfItemsPerLoadClassification { get; private set; }

    public ConnectorData(double powerFactor, int systemNumber, DoubleKeyDictionary<EPhases, string> apparentLoad, DoubleKeyDictionary<EPhases, string> trueLoad, Dictionary<string, int> numberOfItems)
    {
        PowerFactor = powerFactor;
        SystemNumber = systemNumber;
        DictionaryApparentLoadPerPhasePerLoadClassification = apparentLoad;
        DictionaryTrueLoadPerPhasePerLoadClassification = trueLoad;
        DictionaryNumberOfItemsPerLoadClassification = numberOfItems;
    }
}
