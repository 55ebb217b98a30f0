using Melvemex.Shared.General.TransferLayer;

namespace Melvemex.Shared.StabiCAD.TransferLayer.ElectroSystem
{
    /// <summary>
    /// A power definition of a project file: a code, its power for a number of phases, and how
    /// that power is spread over the phases.
    /// </summary>
    public class DTOPowerDefinition : DTO
    {
        public int FileId { get; set; }

        public string Code { get; set; }

        public string Description { get; set; }

        public int NumberOfPhases { get; set; }

        public double Power { get; set; }

        public EPhaseDistribution PhaseDistribution { get; set; }
    }
}
