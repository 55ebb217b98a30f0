namespace HDHJIDLFMJLDGNBMOABJLCDDBJJJACPBAOHD
{
    /// <summary>
    /// Opens an address in the user's browser.
    /// </summary>
    public interface MDGCHHPPLIHMCBLCPBKNDFFAGDPIGFPKIPAG
    {
        void KGAHPMLGOHAMIFMOHDLEAOAGBGFLKPKDDJMG(string url);
    }
}
