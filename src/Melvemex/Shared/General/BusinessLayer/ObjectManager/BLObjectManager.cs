using System.Collections.Generic;
using Melvemex.Shared.General.TransferLayer;

namespace Melvemex.Shared.General.BusinessLayer.ObjectManager
{
    /// <summary>
    /// Object manager keeping its records in memory, by Id. An update or delete of a record that is
    /// not stored throws.
    /// </summary>
    public class BLObjectManager : IBLObjectManager
    {
        private readonly Dictionary<int, DTO> records = new Dictionary<int, DTO>();
        private int lastId;

        public T Insert<T>(T dto) where T : DTO
        {
            dto.Id = ++lastId;
            dto.Version = 1;
            records[dto.Id] = dto;
            return dto;
        }

        public T Update<T>(T dto) where T : DTO
        {
            CheckStored(dto);
            dto.Version++;
            records[dto.Id] = dto;
            return dto;
        }

        public void Delete(DTO dto)
        {
            CheckStored(dto);
            records.Remove(dto.Id);
        }

        private void CheckStored(DTO dto)
        {
            if (!records.ContainsKey(dto.Id))
            {
                throw new KeyNotFoundException(dto.Id.ToString());
            }
        }
    }
}
