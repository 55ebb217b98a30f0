namespace RuntimeSupport
{
    /// <summary>
    /// Obfuscator runtime call: nothing to do here.
    /// </summary>
    public static class Startup
    {
        public static void Initialize()
        {
        }
    }
}
