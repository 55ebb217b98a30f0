/*
 * Answers lookups over a list of panel data entries. Each entry holds a panel family instance and
 * its electrical systems, and each system has sub-circuits. Every method works again from the
 * stored list on each call, so changes to that list, which is kept as passed, show up in later
 * results. Connector data is gathered from systems both directly and through their sub-circuits,
 * and the family instances are then taken from the connector owners.
 */
using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.UI;

using Melvemex.MiriNor.EL.BL.EIBLInstallationCW;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public class PanelModel {
        private List<IKFAAKPMFDABGAEEKFAOIGMEPKEFCDILBNDK> lstPanelData;
        public List<IKFAAKPMFDABGAEEKFAOIGMEPKEFCDILBNDK> LstPanelData { get { return lstPanelData; } }

        public PanelModel(List<IKFAAKPMFDABGAEEKFAOIGMEPKEFCDILBNDK> panelData)
        {
            this.lstPanelData = panelData;
        }

        public IKFAAKPMFDABGAEEKFAOIGMEPKEFCDILBNDK GetPanelData(ElementId elementId)
        {
            // FirstOrDefault returns null when no panel matches, and the first entry when several
            // match.
            return this.LstPanelData.FirstOrDefault(item => item.FamilyInstancePanel.Id.Equals(elementId));
        }

        public IKFAAKPMFDABGAEEKFAOIGMEPKEFCDILBNDK GetPanelData(CWPanel panel)
        {
            // The integer element id of the CW object is wrapped in an ElementId so that the
            // id-based overload can be used.
            return GetPanelData(new ElementId(panel.ElementId));
        }

        public SystemFactSheet GetElectricalSystemData(ElementId elementId)
        {
            return this.GetAllElectricalSystemData().FirstOrDefault(item => item.ElectricalSystem.Id.Equals(elementId));
        }

        public SystemFactSheet GetElectricalSystemData(CWGeneralCircuit circuit) {
            return GetElectricalSystemData(new ElementId(circuit.ElementId));
        }

        public List<SystemFactSheet> GetAllElectricalSystemData()
        {
            return this.LstPanelData.SelectMany(item => item.LstElectricalSystems).ToList();
        }

        public List<DAJNANDKEDANAPFLONFOBCIFDPMFIAAFHGPN> GetAllConnectorData()
        {
            // The two lists are joined without removing duplicates, so connector data found both
            // on a system and in one of its sub-circuits appears twice.
            var directlyConnectedConnectors = this.GetAllElectricalSystemData().SelectMany(item => item.LstConnectedConnectorsWithConnectorData).ToList();
            var circuitsConnectedConnectors = this.GetAllElectricalSystemData().SelectMany(item => item.LstSubCircuitData).SelectMany(item => item.LstConnectedConnectorsWithConnectorData).ToList();
            return directlyConnectedConnectors.Concat(circuitsConnectedConnectors).ToList();
        }

        public List<FamilyInstance> GetConnectedFamilyInstances()
        {
            // Duplicate owners are removed with FamilyInstanceEqualityComparer, and the first
            // occurrence is kept in order.
            return this.GetAllConnectorData().Select(item => item.ConnectorIdentification.Owner).Distinct(FamilyInstanceEqualityComparer.Instance).ToList();
        }

        public List<FamilyInstance> GetAllFamilyInstances()
        {
            // Panel instances are appended after the connector owners, so a panel that also owns a
            // connector shows only once, at its earlier position.
            return this.GetAllConnectorData().Select(item => item.ConnectorIdentification.Owner).Concat(this.LstPanelData.Select(item => item.FamilyInstancePanel)).Distinct(FamilyInstanceEqualityComparer.Instance).ToList();
        }
        }
}
