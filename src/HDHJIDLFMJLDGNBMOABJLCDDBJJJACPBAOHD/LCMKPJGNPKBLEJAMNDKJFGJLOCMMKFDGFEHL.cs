using System;

namespace HDHJIDLFMJLDGNBMOABJLCDDBJJJACPBAOHD
{
    /// <summary>
    /// The sign-in's status window for a native owner: hands on to <see cref="LoginWindowHost"/>.
    /// </summary>
    public class LCMKPJGNPKBLEJAMNDKJFGJLOCMMKFDGFEHL : DMMIOEPOLFLGIOHOKHHEDBHBEHNLPEGCCAIF
    {
        private readonly DMMIOEPOLFLGIOHOKHHEDBHBEHNLPEGCCAIF host;

        public LCMKPJGNPKBLEJAMNDKJFGJLOCMMKFDGFEHL(IntPtr owner)
        {
            host = new LoginWindowHost(owner);
        }

        public event EventHandler NOLKJFMFFABANBOJCEGGLEMJDFJLBFKECJIG
        {
            add => host.NOLKJFMFFABANBOJCEGGLEMJDFJLBFKECJIG += value;
            remove => host.NOLKJFMFFABANBOJCEGGLEMJDFJLBFKECJIG -= value;
        }

        public void LGNEEBLFCFGJNJKEBMEOPBFFKIMMPMLLKNBI() => host.LGNEEBLFCFGJNJKEBMEOPBFFKIMMPMLLKNBI();

        public void NLMKEACKPGOKJDGAMEPABCEHHGJBEDEHKJCF() => host.NLMKEACKPGOKJDGAMEPABCEHHGJBEDEHKJCF();

        public void EMMGHGJPFNJNKDHECHNHMEODDFBNFNMAHLOI() => host.EMMGHGJPFNJNKDHECHNHMEODDFBNFNMAHLOI();
    }
}
