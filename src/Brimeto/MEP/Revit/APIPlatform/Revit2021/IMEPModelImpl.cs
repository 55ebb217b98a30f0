/*
 * Forwards requests for a MEPModel's electrical systems, and for the systems it is assigned to, to
 * the matching Revit MEPModel methods and returns their sets unchanged.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB.Electrical;

// ReSharper disable CheckNamespace
namespace Brimeto.MEP.Revit.APIPlatform.Revit2021
// ReSharper restore CheckNamespace
{
    public class IMEPModelImpl : IMEPModel
    {
        public ISet<Autodesk.Revit.DB.Electrical.ElectricalSystem> GetElectricalSystems(Autodesk.Revit.DB.MEPModel mepModel)
        {
            return mepModel.GetElectricalSystems();
        }

        public ISet<Autodesk.Revit.DB.Electrical.ElectricalSystem> GetAssignedElectricalSystems(Autodesk.Revit.DB.MEPModel mepModel)
        {
            return mepModel.GetAssignedElectricalSystems();
        }
    }
}
