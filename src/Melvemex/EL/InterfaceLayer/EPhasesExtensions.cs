using Autodesk.Revit.DB;

namespace Melvemex.EL.InterfaceLayer
{
    /// <summary>
    /// The circuit's built-in load parameters of one phase.
    /// </summary>
    public static class EPhasesExtensions
    {
        public static BuiltInParameter CircuitNumberParameterName(this EPhases phase)
        {
            return phase == EPhases.L1 ? BuiltInParameter.RBS_ELEC_APPARENT_LOAD_PHASEA : phase == EPhases.L2 ? BuiltInParameter.RBS_ELEC_APPARENT_LOAD_PHASEB : BuiltInParameter.RBS_ELEC_APPARENT_LOAD_PHASEC;
        }

        public static BuiltInParameter StartCircuitBaseZeroParameterName(this EPhases phase)
        {
            return phase == EPhases.L1 ? BuiltInParameter.RBS_ELEC_TRUE_LOAD_PHASEA : phase == EPhases.L2 ? BuiltInParameter.RBS_ELEC_TRUE_LOAD_PHASEB : BuiltInParameter.RBS_ELEC_TRUE_LOAD_PHASEC;
        }
    }
}
