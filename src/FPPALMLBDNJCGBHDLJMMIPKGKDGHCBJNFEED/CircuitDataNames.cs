// The circuit data records and helpers under the names the circuit code uses for them.
global using DAJNANDKEDANAPFLONFOBCIFDPMFIAAFHGPN = SpaceSelection.Data.ConnectorWithConnectorData;
global using MJLHDBDMIGHAFFOHPMLFIHMMKMCPEMEOBEEA = global::ConnectorData;
global using MLMOMDEFIMHKPOJHONNPMCKHJNOFGGJAOLCI = SpaceSelection.Data.ElectricalSystemWithConnectors;
global using KEKOMIFGCGHKIAAJNJCJCIEIGDPNGBGLPGJC = ReloadFailureHandling.FailureData;
global using FamilyInstanceTools = MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.FamilyInstanceTools;
global using ElementParameters = GEBEHEDLCMKAHOBJEJJCPBIALCFEMCDEIKHG.ElementParameters;
global using AOGGPAFGFAKELLJAFHDBBFGDNOBEJJOEKHMC = ScElModel.ScElFamilyInstance;
global using IKFAAKPMFDABGAEEKFAOIGMEPKEFCDILBNDK = ElectricalPanels.PanelLoadData;
