using System;
using Melvemex.Shared.General.BusinessLayer.ObjectManager;
using Melvemex.Shared.General.TransferLayer;
using Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem;

namespace Melvemex.Shared.StabiCAD.BusinessLayer.SymbolSystem
{
    /// <summary>
    /// The product codes of the symbols, per project file.
    /// </summary>
    public class BLProductCodeManager : BLTableManager<DTOProductCode>
    {
        public DTOCollection GetByFileId(int fileId)
        {
            return Select(item => item.FileId == fileId);
        }

        public DTOProductCode GetByCodeFileIdAndSymbolId(string code, int fileId, string symbolId)
        {
            return SelectFirst(item => item.FileId == fileId
                && string.Equals(item.Code, code, StringComparison.OrdinalIgnoreCase)
                && string.Equals(item.SymbolId, symbolId, StringComparison.OrdinalIgnoreCase));
        }
    }
}
