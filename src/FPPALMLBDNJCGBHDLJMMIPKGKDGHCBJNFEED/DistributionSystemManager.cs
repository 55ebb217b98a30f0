/*
 * Finds the three-phase distribution system type with a fixed name in a Revit document's
 * electrical settings, creating it and its two voltage types when it is absent. The public
 * overload runs the work through TransactionHelper.Do with the caller's NewTransaction mode,
 * because adding these types changes the document. The result comes back through a captured local.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using System.Linq;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public class DistributionSystemManager
    {
        private Autodesk.Revit.DB.Document m_document;

        public IEnumerable<VoltageType> LstVoltageTypes => m_document.Settings.ElectricalSetting.VoltageTypes.Cast<VoltageType>();

        public IEnumerable<DistributionSysType> LstDistributionSysTypes =>
            m_document.Settings.ElectricalSetting.DistributionSysTypes.Cast<DistributionSysType>();

        public DistributionSystemManager(Autodesk.Revit.DB.Document document)
        {
            m_document = document;
        }

        private DistributionSysType GetOrCreateDistributionSysType()
        {
            // Names are matched exactly with ordinal comparison, so a type that differs only in
            // case or spacing does not count as found.
            DistributionSysType distributionSysType = LstDistributionSysTypes.Where((DistributionSysType item) => item.Name.Equals("L - N 400/230 V 50 Hz (STABI)", System.StringComparison.Ordinal)).FirstOrDefault();
            if (distributionSysType == null)
            {
                VoltageType voltageType = LstVoltageTypes.Where((VoltageType item) => item.Name.Equals("L-N 230_230 V Nominal", System.StringComparison.Ordinal)).FirstOrDefault();
                VoltageType voltageType2 = LstVoltageTypes.Where((VoltageType item) => item.Name.Equals("L-N 400 V Nominal", System.StringComparison.Ordinal)).FirstOrDefault();
                if (voltageType == null)
                {
                    // AddVoltageType takes actual, minimum and maximum values: 230 V within 220 to
                    // 240 V here, and 400 V within 385 to 415 V below.
                    voltageType = m_document.Settings.ElectricalSetting.AddVoltageType("L-N 230_230 V Nominal", 230.0, 220.0, 240.0);
                }

                if (voltageType2 == null)
                {
                    voltageType2 = m_document.Settings.ElectricalSetting.AddVoltageType("L-N 400 V Nominal", 400.0, 385.0, 415.0);
                }

                if (voltageType != null && voltageType2 != null)
                {
                    // The 400 V type is passed as line-to-line and the 230 V type as
                    // line-to-ground, for four wires in a wye configuration. If either voltage
                    // type is still null, the method returns null.
                    distributionSysType = m_document.Settings.ElectricalSetting.AddDistributionSysType("L - N 400/230 V 50 Hz (STABI)", ElectricalPhase.ThreePhase, ElectricalPhaseConfiguration.Wye, 4, voltageType2, voltageType);
                }
            }

            return distributionSysType;
        }

        public DistributionSysType GetOrCreateDistributionSysType(NewTransaction newTransaction)
        {
            DistributionSysType distributionSysType = null;
            TransactionHelper.Do(m_document, newTransaction, delegate
            {
                distributionSysType = GetOrCreateDistributionSysType();
            });
            return distributionSysType;
        }
    }
}
