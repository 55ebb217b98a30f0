using System;
using Melvemex.Shared.General.BusinessLayer.ObjectManager;
using Melvemex.Shared.General.TransferLayer;
using Melvemex.Shared.StabiCAD.TransferLayer.ElectroSystem;

namespace Melvemex.Shared.StabiCAD.BusinessLayer.ElectroSystem
{
    /// <summary>
    /// The light fixture definitions, per project file.
    /// </summary>
    public class BLLightFixtureDefinitionManager : BLTableManager<DTOLightFixtureDefinition>
    {
        public DTOCollection GetByFileId(int fileId)
        {
            return Select(item => item.FileId == fileId);
        }

        public DTOLightFixtureDefinition GetByCodeAndFileId(string code, int fileId)
        {
            return SelectFirst(item => item.FileId == fileId && string.Equals(item.Code, code, StringComparison.OrdinalIgnoreCase));
        }
    }
}
