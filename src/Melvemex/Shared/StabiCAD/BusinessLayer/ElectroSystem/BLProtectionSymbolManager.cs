using System;
using Melvemex.Shared.General.BusinessLayer.ObjectManager;
using Melvemex.Shared.General.TransferLayer;
using Melvemex.Shared.StabiCAD.TransferLayer.ElectroSystem;

namespace Melvemex.Shared.StabiCAD.BusinessLayer.ElectroSystem
{
    /// <summary>
    /// The protection device symbols.
    /// </summary>
    public class BLProtectionSymbolManager : BLTableManager<DTOProtectionSymbol>
    {
        public DTOCollection GetAll()
        {
            return Select(item => true);
        }
    }
}
