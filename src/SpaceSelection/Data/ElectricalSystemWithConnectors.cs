/*
 * Bundles an electrical system with the list of connectors connected to it, each paired with its
 * connector data.
 */
using System.Collections.Generic;

using Autodesk.Revit.DB.Electrical;

namespace SpaceSelection.Data
{
    public class ElectricalSystemWithConnectors
    {
        private ElectricalSystem electricalSystem;
        private List<ConnectorWithConnectorData> lstConnectedConnectorsWithConnectorData;

        public ElectricalSystem ElectricalSystem
        {
            get
            {
                return electricalSystem;
            }
        }

        public List<ConnectorWithConnectorData> LstConnectedConnectorsWithConnectorData
        { 
            get 
            { 
                return lstConnectedConnectorsWithConnectorData;
            }
        }

        /// <summary>
        /// Neither argument is checked for null, and the list is kept by reference, so later
        /// changes the caller makes to it show through LstConnectedConnectorsWithConnectorData.
        /// </summary>
        public ElectricalSystemWithConnectors(ElectricalSystem pvarElectricalSystem, List<ConnectorWithConnectorData> plstConnectedConnectors)
        {
            electricalSystem = pvarElectricalSystem;
            lstConnectedConnectorsWithConnectorData = plstConnectedConnectors;
        }
    }
}
