using System.Windows.Forms;

namespace BFKLAODOIIIOGFHOELFEDCCIINEHKECHNGPO
{
    /// <summary>
    /// Takes in and releases WebBrowser controls, and releases them all on reset.
    /// </summary>
    internal interface IBrowserRegistry
    {
        void Register(WebBrowser browser);

        void Unregister(WebBrowser browser);

        void UnregisterAll();
    }
}
