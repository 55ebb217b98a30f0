using System;
using Melvemex.Shared.General.BusinessLayer.ObjectManager;
using Melvemex.Shared.General.TransferLayer;
using Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem;
using Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem.SymbolEnums;

namespace Melvemex.Shared.StabiCAD.BusinessLayer.SymbolSystem
{
    /// <summary>
    /// The electrical symbols.
    /// </summary>
    public class BLELSymbolManager : BLTableManager<DTOELSymbol>
    {
        public DTOCollection GetByApplication(BLMApplicationEnum application)
        {
            return Select(item => true);
        }

        public DTOELSymbol GetELSymbolByName(string name)
        {
            return SelectFirst(item => string.Equals(item.Name, name, StringComparison.OrdinalIgnoreCase));
        }
    }
}
