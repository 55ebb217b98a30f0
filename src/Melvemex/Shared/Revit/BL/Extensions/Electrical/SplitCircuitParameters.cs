using Autodesk.Revit.DB;

namespace Melvemex.Shared.Revit.BL.Extensions.Electrical
{
    /// <summary>
    /// The connector parameters of each split circuit position (1 to 3).
    /// </summary>
    public static class SplitCircuitParameters
    {
        /// <summary>
        /// INVALID for a position outside 1 to 3, which no element carries.
        /// </summary>
        public static BuiltInParameter ApparentLoadParameter(int splitCircuitPosition)
        {
            switch (splitCircuitPosition)
            {
                case 1: return BuiltInParameter.RBS_ELEC_APPARENT_LOAD_PHASEA;
                case 2: return BuiltInParameter.RBS_ELEC_APPARENT_LOAD_PHASEB;
                case 3: return BuiltInParameter.RBS_ELEC_APPARENT_LOAD_PHASEC;
                default: return BuiltInParameter.INVALID;
            }
        }
    }
}
