namespace RuntimeSupport
{
    /// <summary>
    /// Obfuscator runtime call: nothing to do here.
    /// </summary>
    public static class Instance
    {
        public static void Initialize()
        {
        }

        public static void EnsureInitialized()
        {
        }
    }
}
