/*
 * Abstract base for transfer objects that carry an integer Id.
 */
namespace Melvemex.SwitchRangeConfigurator.TransferLayer
{
    public abstract class DTO
    {
        public int Id { get; set; }
    }
}
