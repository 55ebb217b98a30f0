using System.Runtime.InteropServices;

namespace SwiRaC
{
    /// <summary>
    /// The COM face of the language provider (LanguageProvider); its COM clients are outside this
    /// code.
    /// </summary>
    [ComVisible(true)]
    public interface ILanguageProvider
    {
    }
}
