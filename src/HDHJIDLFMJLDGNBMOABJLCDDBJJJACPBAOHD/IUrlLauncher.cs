namespace HDHJIDLFMJLDGNBMOABJLCDDBJJJACPBAOHD
{
    /// <summary>
    /// Opens an address in the user's browser.
    /// </summary>
    public interface IUrlLauncher
    {
        void Open(string url);
    }
}
