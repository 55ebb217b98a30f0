using System.Runtime.InteropServices;

namespace EKOFCBLCCMDFKBHODCIAEDGOMAMHBKALLGLH
{
    /// <summary>
    /// COM-visible contract of the symbol geometry model; the classes implementing it expose their
    /// members directly.
    /// </summary>
    [ComVisible(true)]
    public interface ISymbolGeometry
    {
    }
}
