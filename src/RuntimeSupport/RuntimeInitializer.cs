namespace RuntimeSupport
{
    /// <summary>
    /// Obfuscator runtime call: nothing to do here.
    /// </summary>
    public static class RuntimeInitializer
    {
        public static void Initialize()
        {
        }
    }
}
