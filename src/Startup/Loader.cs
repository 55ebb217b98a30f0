namespace Startup
{
    /// <summary>
    /// Obfuscator runtime call: nothing to do here.
    /// </summary>
    public static class Loader
    {
        public static void Initialize()
        {
        }
    }
}
