using System.Collections.Generic;

namespace Melvemex.Shared.General.TransferLayer
{
    /// <summary>
    /// A list of DTOs.
    /// </summary>
    public class DTOCollection
    {
        public List<DTO> List { get; } = new List<DTO>();

        public int Count => List.Count;

        public DTO this[int index] => List[index];

        public void Add(DTO dto)
        {
            List.Add(dto);
        }
    }
}
