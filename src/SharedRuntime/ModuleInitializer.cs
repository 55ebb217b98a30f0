namespace SharedRuntime
{
    /// <summary>
    /// Obfuscator runtime call: nothing to do here.
    /// </summary>
    public static class ModuleInitializer
    {
        public static void EnsureInitialized()
        {
        }
    }
}
