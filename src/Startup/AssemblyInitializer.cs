namespace Startup
{
    /// <summary>
    /// Obfuscator runtime call: nothing to do here.
    /// </summary>
    public static class AssemblyInitializer
    {
        public static void Initialize()
        {
        }
    }
}
