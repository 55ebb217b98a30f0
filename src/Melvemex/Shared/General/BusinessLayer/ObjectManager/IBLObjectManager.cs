using Melvemex.Shared.General.TransferLayer;

namespace Melvemex.Shared.General.BusinessLayer.ObjectManager
{
    /// <summary>
    /// Stores DTOs: Insert gives a new record its Id and Version, Update writes a record and moves
    /// its Version on, Delete removes it. Each returns the record as stored.
    /// </summary>
    public interface IBLObjectManager
    {
        T Insert<T>(T dto) where T : DTO;

        T Update<T>(T dto) where T : DTO;

        void Delete(DTO dto);
    }
}
