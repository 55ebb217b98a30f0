/*
 * Lists the electrical systems linked to an element's MEP model in two forms: all of its
 * electrical systems, or only the ones it is assigned to. Both methods hand back Revit's sets
 * directly.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB.Electrical;
using AdaptedAPI = Autodesk.Revit.DB.Electrical;

namespace Brimeto.MEP.Revit.APIPlatform.Revit2022
{
    public class IMEPModelImpl : IMEPModel
    {
        /// <summary>
        /// Custom method
        /// </summary>
        /// <param name="mepModel">Inherited</param>
        public ISet<Autodesk.Revit.DB.Electrical.ElectricalSystem> GetElectricalSystems(Autodesk.Revit.DB.MEPModel mepModel)
        {
            // The set is returned as received. This class adds no null handling, copying or
            // filtering.
            return mepModel.GetElectricalSystems();
        }
        /// <summary>
        /// Custom method
        /// </summary>
        /// <param name="mepModel">Inherited</param>
        public ISet<Autodesk.Revit.DB.Electrical.ElectricalSystem> GetAssignedElectricalSystems(Autodesk.Revit.DB.MEPModel mepModel)
        {
            // The same pattern applies here, using Revit's assigned-systems query instead of the
            // full list.
            return mepModel.GetAssignedElectricalSystems();
        }

        public IMEPModelImpl()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }
    }
}
