using Autodesk.Revit.DB;
using DorriZo.Checker;
using Melvemex.EL.InterfaceLayer;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem;
using Melvemex.Shared.StabiCAD.TransferLayer.ElectroSystem;

namespace ScElModel
{
    /// <summary>
    /// The electrical values of a family instance as the ScEl model reads and writes them: hands on
    /// to ElectroFamilyInstanceExtensions.
    /// </summary>
    public static class ElectricalInstanceHelper
    {
        public static bool HasPowerCode(FamilyInstance familyInstance) => familyInstance.HasPowerCode();

        public static Parameter GetPowerCodeParameter(FamilyInstance familyInstance) => familyInstance.GetParameterPowerCode();

        public static string GetPowerCode(FamilyInstance familyInstance) => familyInstance.GetPowerCode();

        public static double? GetVoltage(FamilyInstance familyInstance) => familyInstance.GetVoltage();

        public static int? GetNumberOfPoles(FamilyInstance familyInstance) => familyInstance.GetNumberOfPoles();

        public static int GetNumberOfPhases(FamilyInstance familyInstance) => familyInstance.GetNumberOfPhases();

        /// <summary>
        /// The default distribution system is the standard one: 230 V on one pole, 400 V on more.
        /// </summary>
        public static bool SatisfiesDefaultDistributionSystem(FamilyInstance familyInstance) => familyInstance.HasStandardVoltage();

        public static bool CanSetApparentLoad(FamilyInstance familyInstance) => familyInstance.HasPower();

        public static void SetApparentLoad(FamilyInstance familyInstance, double power, NewTransaction transaction) => familyInstance.SetPower(power, transaction);

        public static void SetApparentLoad(FamilyInstance familyInstance, EPhases phase, double power, NewTransaction transaction)
        {
            SharedParameter parameter = phase == EPhases.L1 ? SharedParameterList.Power_L1 : phase == EPhases.L2 ? SharedParameterList.Power_L2 : SharedParameterList.Power_L3;
            familyInstance.SetPower(parameter, power, transaction);
        }
    }

    /// <summary>
    /// The light fixture code of a family type: hands on to FamilySymbolBureauExtensions.
    /// </summary>
    public static class ElectricalSymbolHelper
    {
        public static bool HasLightFixtureCode(FamilySymbol familySymbol) => Melvemex.MiriNor.EL.Revit.BL.Bureau.FamilySymbolBureauExtensions.IsLightFixtureCodeParameterAvailable(familySymbol);

        public static Parameter GetLightFixtureCodeParameter(FamilySymbol familySymbol) => Melvemex.MiriNor.EL.Revit.BL.Bureau.FamilySymbolBureauExtensions.GetLightFixtureCodeParameter(familySymbol);

        public static string GetLightFixtureCode(FamilySymbol familySymbol) => Melvemex.MiriNor.EL.Revit.BL.Bureau.FamilySymbolBureauExtensions.GetLightFixtureCode(familySymbol);
    }

    public static class ElectricalConversions
    {
        public static class PhaseDistributionConverter
        {
            public static EPhases ToElectricalPhase(EPhaseDistribution distribution) => (EPhases)((int)distribution + 1);
        }
    }
}
