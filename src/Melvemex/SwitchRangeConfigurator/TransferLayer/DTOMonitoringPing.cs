/*
 * Reports a connection flag and a used-memory value held as text, without deriving from DTO.
 */
namespace Melvemex.SwitchRangeConfigurator.TransferLayer
{
    public class DTOMonitoringPing
    {
        public bool IsConnected { get; set; }
        public string UsedMemory { get; set; }
    }
}
