using Melvemex.Shared.General.TransferLayer;
using Melvemex.Shared.General.TransferLayer.DictionarySystem;

namespace Melvemex.Shared.StabiCAD.TransferLayer.SettingSystem
{
    /// <summary>
    /// What a setting is: its name and the data type of its value.
    /// </summary>
    public class DTOSettingDefinition : DTO
    {
        public string Name { get; set; }

        public EDataType DataTypeEnum { get; set; }
    }
}
