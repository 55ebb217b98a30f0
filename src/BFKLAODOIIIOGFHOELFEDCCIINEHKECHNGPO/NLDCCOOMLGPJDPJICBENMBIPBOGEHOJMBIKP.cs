using System.Windows.Forms;

namespace BFKLAODOIIIOGFHOELFEDCCIINEHKECHNGPO
{
    /// <summary>
    /// Takes in and releases WebBrowser controls, and releases them all on reset.
    /// </summary>
    internal interface NLDCCOOMLGPJDPJICBENMBIPBOGEHOJMBIKP
    {
        void HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(WebBrowser browser);

        void IGHENCDCDHGCFKIGMOIGPKNJMAAEFPFDIDMA(WebBrowser browser);

        void DLHOLPJNPKKLDKNIBIGLMOFMDPKGCIOGCFAF();
    }
}
