using System.Threading.Tasks;

namespace DorriZo.Requests
{
    /// <summary>
    /// The EMP catalogue server: each call returns one reply as a named stream.
    /// </summary>
    public interface IEmpRepository
    {
        Task<EmpStreamResponse> GetAccessoriesAsync(int id);

        Task<EmpStreamResponse> GetDownloadVersionAsync();

        Task<EmpStreamResponse> GetFacilitiesAsync(int id, bool userFlag);

        Task<EmpStreamResponse> GetGroupsAsync();

        Task<EmpStreamResponse> GetProductsAsync(int id, bool userFlag);

        Task<EmpStreamResponse> GetRangesAsync(int id);

        Task<EmpStreamResponse> GetVariantsAsync(int id);
    }
}
