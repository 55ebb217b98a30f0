using Melvemex.Shared.General.TransferLayer;

namespace Melvemex.Shared.StabiCAD.TransferLayer.SettingSystem
{
    /// <summary>
    /// A setting of an owner (a project file) in one module category: its definition and its
    /// value, kept as the definition's data type says.
    /// </summary>
    public class DTOSetting : DTO
    {
        public int OwnerId { get; set; }

        public byte ModuleCategoryPath { get; set; }

        public DTOSettingDefinition SettingDefinition { get; set; }

        public bool BooleanValue { get; set; }

        public double DoubleValue { get; set; }
    }
}
