namespace Downloading
{
    /// <summary>
    /// Data of a finished download.
    /// </summary>
    public class BOMLPJMCHNJGJFLHBOEBENAPEJHIKCELBKGD : System.EventArgs
    {
    }
}
