namespace Melvemex.Shared.General.Exceptions
{
    /// <summary>
    /// Error codes of the circuit assignment messages.
    /// </summary>
    public static class BC_Statics
    {
        public const int EC_PANEL_BRANCHESQTY = 1381368412;

        public const int EC_CIRCUIT_ASSIGNMENT = 1381368413;

        public const int EC_CIRCUIT_ASSIGNMENT_DESIGN_OPTION = 1381368414;
    }
}
