namespace Startup
{
    /// <summary>
    /// Obfuscator runtime call: nothing to do here.
    /// </summary>
    public static class Bootstrapper
    {
        public static void EnsureInitialized()
        {
        }
    }
}
