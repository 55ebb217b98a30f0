namespace DorriZo.Handlers
{
    using Autodesk.Revit.DB;
    using Melvemex.EL.InterfaceLayer;
    using Melvemex.MiriNor.EL.Revit.BL.General;

    /// <summary>
    /// Maps a phase to the built-in parameter that holds a load value for that phase. Each
    /// per-phase parameter follows its whole-load parameter: apparent load -1140004 (L1 to L3
    /// -1140005 to -1140007), true load -1140010 (L1 to L3 -1140011 to -1140013).
    /// </summary>
    public class PhaseListMapper
    {
        public static PhaseListMapper Instance { get; } = new PhaseListMapper();

        public BuiltInParameter GetNetAreaPhaseID(EPhases phase) => ELShared.Parameters.GetApparentPhaseParameter(phase);

        public BuiltInParameter GetGrossAreaPhaseID(EPhases phase) => ELShared.Parameters.GetTruePhaseParameter(phase);
    }
}
