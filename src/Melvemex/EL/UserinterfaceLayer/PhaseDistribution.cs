using Melvemex.Shared.StabiCAD.TransferLayer.ElectroSystem;

namespace Melvemex.EL.UserinterfaceLayer
{
    /// <summary>
    /// How a power definition's load is spread over the phases: the share each phase carries.
    /// </summary>
    public class PhaseDistribution
    {
        private readonly EPhaseDistribution ePhaseDistribution;

        private PhaseDistribution(EPhaseDistribution ePhaseDistribution)
        {
            this.ePhaseDistribution = ePhaseDistribution;
        }

        public static PhaseDistribution GetByEPhaseDistribution(EPhaseDistribution ePhaseDistribution)
        {
            return new PhaseDistribution(ePhaseDistribution);
        }

        /// <summary>
        /// The whole load lies on the distribution's own phase; the other phases carry none.
        /// </summary>
        public double GetFactor(EPhaseDistribution phase)
        {
            return phase == ePhaseDistribution ? 1.0 : 0.0;
        }
    }
}
