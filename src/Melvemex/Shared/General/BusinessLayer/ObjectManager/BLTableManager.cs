using System;
using System.Collections.Generic;
using System.Linq;
using Melvemex.Shared.General.TransferLayer;

namespace Melvemex.Shared.General.BusinessLayer.ObjectManager
{
    /// <summary>
    /// The records of one table, shared by every manager of that record type for the session.
    /// UpdateOrInsert stores a record as BLObjectManager does (a new one gets its Id and Version 1,
    /// a stored one moves its Version on); the managers above select from the table.
    /// </summary>
    public abstract class BLTableManager<T> where T : DTO
    {
        private static readonly List<T> table = new List<T>();

        public T UpdateOrInsert(T dto)
        {
            int index = table.FindIndex(item => item.Id == dto.Id);
            if (index < 0)
            {
                dto.Id = table.Count == 0 ? 1 : table.Max(item => item.Id) + 1;
                dto.Version = 1;
                table.Add(dto);
            }
            else
            {
                dto.Version = table[index].Version + 1;
                table[index] = dto;
            }
            return dto;
        }

        protected DTOCollection Select(Func<T, bool> condition)
        {
            var result = new DTOCollection();
            foreach (T dto in table.Where(condition))
            {
                result.Add(dto);
            }
            return result;
        }

        protected T SelectFirst(Func<T, bool> condition)
        {
            return table.FirstOrDefault(condition);
        }
    }
}
