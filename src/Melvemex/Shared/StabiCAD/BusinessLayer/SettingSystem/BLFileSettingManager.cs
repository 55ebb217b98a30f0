using Melvemex.Shared.General.BusinessLayer.ObjectManager;
using Melvemex.Shared.General.TransferLayer;
using Melvemex.Shared.StabiCAD.TransferLayer.SettingSystem;

namespace Melvemex.Shared.StabiCAD.BusinessLayer.SettingSystem
{
    /// <summary>
    /// The settings of the project files, by owner and module category.
    /// </summary>
    public class BLFileSettingManager : BLTableManager<DTOSetting>
    {
        public DTOCollection GetByOwnerIdAndModuleCategoryPath(int ownerId, byte moduleCategoryPath)
        {
            return Select(item => item.OwnerId == ownerId && item.ModuleCategoryPath == moduleCategoryPath);
        }
    }
}
