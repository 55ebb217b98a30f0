/*
 * Pairs a connector's identification with its ConnectorData as one read-only value; the
 * constructor asserts both are non-null, so an instance built through it never returns null from
 * either getter.
 */
using System.Diagnostics;

using Assertions;

using ConnectorIdentification = FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED.ConnectorModel;

namespace SpaceSelection.Data
{
    /// <summary>
    /// The debugger shows the identification's own DebuggerDisplay text, and nq drops the
    /// surrounding quotes.
    /// </summary>
    [DebuggerDisplay("{ConnectorIdentification.DebuggerDisplay,nq}")]
    public class ConnectorWithConnectorData
    {
        private ConnectorIdentification connectorIdentification;
        private ConnectorData connectorData;

        public ConnectorIdentification ConnectorIdentification 
        { 
            get 
            { 
                return connectorIdentification;
            }
        }

        public ConnectorData ConnectorData 
        { 
            get 
            { 
                return connectorData;
            }
        }

        public ConnectorWithConnectorData(ConnectorIdentification pvarConnectorIdentification, ConnectorData pvarConnectorData) 
        {
            Assert.NotNull(pvarConnectorIdentification);
            Assert.NotNull(pvarConnectorData);
            connectorIdentification = pvarConnectorIdentification;
            connectorData = pvarConnectorData;
        }
    }
}
