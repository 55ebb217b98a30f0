/*
 * Holds a program name as a DTO with an empty public constructor.
 */
namespace Melvemex.SwitchRangeConfigurator.TransferLayer
{
    public class DTOProgram : DTO
    {
        public string Name { get; set; }
        public DTOProgram()
        {
        }
    }
}
