using System;

namespace HDHJIDLFMJLDGNBMOABJLCDDBJJJACPBAOHD
{
    /// <summary>
    /// The status window shown while the sign-in waits for the browser: shown, closed when done,
    /// switched to its finished state on a timeout, and raising the event when the user closes it.
    /// </summary>
    public interface DMMIOEPOLFLGIOHOKHHEDBHBEHNLPEGCCAIF
    {
        event EventHandler NOLKJFMFFABANBOJCEGGLEMJDFJLBFKECJIG;

        void LGNEEBLFCFGJNJKEBMEOPBFFKIMMPMLLKNBI();

        void NLMKEACKPGOKJDGAMEPABCEHHGJBEDEHKJCF();

        void EMMGHGJPFNJNKDHECHNHMEODDFBNFNMAHLOI();
    }
}
