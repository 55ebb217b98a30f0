using System;

namespace HJNCPDFNCNIOPMOECOBMIJPLAOPGLMONLBDN
{
    /// <summary>
    /// Raised once when an update download ends, with the saved file or the error.
    /// </summary>
    public delegate void IEAPKBKOCEECCKDPKHBBJJCBCLJHDOFKDMHB(object sender, BOMLPJMCHNJGJFLHBOEBENAPEJHIKCELBKGD e);

    public class BOMLPJMCHNJGJFLHBOEBENAPEJHIKCELBKGD : EventArgs
    {
        public string DownloadedFileFullPath { get; set; }

        public Exception Exception { get; set; }
    }
}
