using System;
using Melvemex.Shared.General.BusinessLayer.ObjectManager;
using Melvemex.Shared.General.TransferLayer;
using Melvemex.Shared.MiriNor.TransferLayer.SymbolSystem;

namespace Melvemex.Shared.MiriNor.BusinessLayer.SymbolSystem
{
    /// <summary>
    /// The attribute positions of the symbols, per platform.
    /// </summary>
    public class BLELAttributePositionManager : BLTableManager<DTOELAttributePosition>
    {
        public DTOCollection GetByPlatform(EPlatform platform)
        {
            return Select(item => item.Platform == platform);
        }
    }
}
