using System;
using Melvemex.Shared.General.BusinessLayer.ObjectManager;
using Melvemex.Shared.General.TransferLayer;
using Melvemex.Shared.StabiCAD.TransferLayer.ElectroSystem;

namespace Melvemex.Shared.StabiCAD.BusinessLayer.ElectroSystem
{
    /// <summary>
    /// The power definitions, per project file.
    /// </summary>
    public class BLPowerDefinitionManager : BLTableManager<DTOPowerDefinition>
    {
        public DTOCollection GetByFileId(int fileId)
        {
            return Select(item => item.FileId == fileId);
        }

        public DTOPowerDefinition GetByCodeAndNumberOfPhasesAndFileId(string code, int numberOfPhases, int fileId)
        {
            return SelectFirst(item => item.FileId == fileId && item.NumberOfPhases == numberOfPhases
                && string.Equals(item.Code, code, StringComparison.OrdinalIgnoreCase));
        }
    }
}
