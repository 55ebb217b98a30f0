using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Melvemex.EL.Addin;
using Melvemex.EL.InterfaceLayer;
using Melvemex.MiriNor.EL.Revit.BL.Shared;
using Melvemex.MiriNor.Shared.Revit.BL.General;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    /// The circuit helpers under the names the circuit code uses: hand on to
    /// ElectricalSystemExtensions.
    /// </summary>
    public static class HLAJDBOKKCPIKAHHKCFGAKANALODJJGGAHLP
    {
        public static IEnumerable<FamilyInstance> MOJMFIJCEDLKPKADDBEEEJAKFPIBAGMIDHFB(ElectricalSystem electricalSystem) => electricalSystem.GetFamilyInstancesFromDirectDistributionSystem();

        public static string OMDOCIPHOPKBEELBBHFGDGGGBEKCNNGCNCPD(ElectricalSystem electricalSystem) => electricalSystem.GetCircuitNameValue();

        public static string GCKECODJNJBPDNADJLEHBGINHBOEJOGDPMEP(ElectricalSystem electricalSystem, CircuitNameType circuitNameType) => electricalSystem.ComputeValueToCircuitParameter(circuitNameType);

        public static void AHFLFCIIOLNDGMHGPEKONAHIAKHDDDKALABN(ElectricalSystem electricalSystem, FamilyInstance familyInstance, NewTransaction newTransaction) => electricalSystem.RemoveFromDirectDistribution(familyInstance, newTransaction);

        public static void AHFLFCIIOLNDGMHGPEKONAHIAKHDDDKALABN(ElectricalSystem electricalSystem, List<FamilyInstance> familyInstances, NewTransaction newTransaction) => electricalSystem.RemoveFromDirectDistribution(familyInstances, newTransaction);

        public static int BHPLKKFBFJCJJOLOPOEILFBOGHHLFMOALECP(ElectricalSystem electricalSystem) => electricalSystem.GetStartCircuitNumberValue();

        public static IEnumerable<string> EKBLOMBPCEBODOMAAEOAILODCDNFNPPCDKBI(ElectricalSystem electricalSystem) => electricalSystem.GetLoadClassifications();

        public static double JBONMFODDMFLNEJHECAOBAAFJIOBHIJPPJBA(ElectricalSystem electricalSystem, EPhases phase) => electricalSystem.GetEndCircuitNumberValueInSquareMeters(phase);

        public static double AHAPJHIPDBOOPKEEEKEBLGBHCLHBHBKBFMOA(ElectricalSystem electricalSystem, EPhases phase) => electricalSystem.GetStartCircuitNumberBase0ValueInSquareMeters(phase);

        public static void JJEFOONOAFOFDBJAAHGONOGNCJIMLFONNKJG(ElectricalSystem electricalSystem, FamilyInstance panel) => electricalSystem.SelectPanels(panel);

        public static void DDFAAOIPJENHIPFLIKLFNMANFKHNHNPNIAAI(ElectricalSystem electricalSystem, string circuitName, NewTransaction newTransaction) => electricalSystem.SetCircuitNameSharedValue(circuitName, newTransaction);
    }
}
