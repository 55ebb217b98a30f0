// The circuit data records under the names the circuit code uses for them.
global using DAJNANDKEDANAPFLONFOBCIFDPMFIAAFHGPN = SpaceSelection.Data.ConnectorWithConnectorData;
global using MJLHDBDMIGHAFFOHPMLFIHMMKMCPEMEOBEEA = global::ConnectorData;
global using MLMOMDEFIMHKPOJHONNPMCKHJNOFGGJAOLCI = SpaceSelection.Data.ElectricalSystemWithConnectors;
global using KEKOMIFGCGHKIAAJNJCJCIEIGDPNGBGLPGJC = ReloadFailureHandling.FailureData;
