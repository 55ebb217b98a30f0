using System;
using Melvemex.Shared.General.BusinessLayer.ObjectManager;
using Melvemex.Shared.General.TransferLayer;
using Melvemex.Shared.MiriNor.TransferLayer.LayerSystem;

namespace Melvemex.Shared.MiriNor.BusinessLayer.LayerSystem
{
    /// <summary>
    /// The layers of the project files.
    /// </summary>
    public class BLLayerManager : BLTableManager<DTOLayer>
    {
        /// <summary>
        /// The first layer of the file and type whose code starts with the given text.
        /// </summary>
        public DTOLayer GetByFileIdAndCodeAndLayerType(int fileId, string code, int layerType)
        {
            return SelectFirst(item => item.FileId == fileId && item.LayerType == layerType
                && item.Code != null && item.Code.StartsWith(code, StringComparison.OrdinalIgnoreCase));
        }
    }
}
