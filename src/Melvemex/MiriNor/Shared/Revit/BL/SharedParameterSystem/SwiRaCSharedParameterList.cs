using Melvemex.Shared.StabiCAD.TransferLayer.ElectroSystem;

namespace Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem
{
    /// <summary>
    /// The shared parameters the switch range parts read: their load classification, length, width
    /// and the power on each phase.
    /// </summary>
    public static class SwiRaCSharedParameterList
    {
        public static readonly SharedParameter LoadClassification = new SharedParameter(nameof(LoadClassification));

        public static SharedParameter Length => SharedParameterList.LENGTH;

        public static SharedParameter Width => SharedParameterList.WIDTH;

        public static SharedParameter GetPhasePower(EPhaseDistribution phase)
        {
            switch (phase)
            {
                case EPhaseDistribution.L1: return SharedParameterList.Power_L1;
                case EPhaseDistribution.L2: return SharedParameterList.Power_L2;
                default: return SharedParameterList.Power_L3;
            }
        }
    }
}
