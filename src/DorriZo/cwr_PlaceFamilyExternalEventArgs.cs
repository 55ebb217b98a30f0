using System.Collections.Generic;
using Autodesk.Revit.DB;
using Melvemex.MiriNor.EL.Revit.UL.General;

namespace DorriZo
{
    public delegate void cwr_PlaceFamilyExternalEventHandler(object sender, cwr_PlaceFamilyExternalEventArgs e);

    /// <summary>
    /// What a placement by cwr_PlaceFamilyExternalEvent produced: the SpaceSelection result with
    /// the placed elements.
    /// </summary>
    public class cwr_PlaceFamilyExternalEventArgs : SpaceSelection.Selection.ElementsSelectedEventArgs
    {
        public cwr_PlaceFamilyExternalEventArgs(List<Element> placedElements, CanceledBy canceledBy, object callerCommand)
            : base(placedElements, canceledBy, callerCommand)
        {
        }
    }
}
