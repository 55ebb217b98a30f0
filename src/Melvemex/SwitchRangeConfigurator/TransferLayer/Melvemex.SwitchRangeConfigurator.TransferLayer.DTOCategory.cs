/*
 * A DTO pairing a function category with a key name and an integer priority.
 */
namespace Melvemex.SwitchRangeConfigurator.TransferLayer
{
    using Melvemex.SwitchRangeConfigurator.Shared.Enums;

    public class DTOCategory : DTO
    {
        public FunctionCategory FunctionCategory { get; set; }
        public string KeyName { get; set; }
        public int Priority { get; set; }
    }
}
