using Melvemex.Shared.InterfaceLayer;

namespace Melvemex.EL.InterfaceLayer
{
    /// <summary>
    /// Keeps coding schemes per key: which one is active, and each one's coding, count and result
    /// property.
    /// </summary>
    public interface ICodingDictionaryBranchReaderWriter
    {
        void SaveActiveCoding(IEncoding encoding, string key);

        void GetActiveCoding(string key, out string name, out string coding, out int count, out string resultProperty);

        void GetCodingCount(IEncoding encoding, string key, out int count);
    }
}
