using Autodesk.Revit.DB;

namespace Melvemex.EL.UserinterfaceLayer
{
    /// <summary>
    /// A panel as a circuit sees it when it is assigned.
    /// </summary>
    public class Panel
    {
        public FamilyInstance FamilyInstancePanel { get; private set; }

        public Panel(FamilyInstance familyInstancePanel)
        {
            FamilyInstancePanel = familyInstancePanel;
        }

        /// <summary>
        /// A circuit fits when its number stays within the panel's branches.
        /// </summary>
        public bool isFeasible(int branchesMaxQty, int circuitNumber)
        {
            return circuitNumber <= branchesMaxQty;
        }
    }
}
