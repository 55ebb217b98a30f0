namespace Protection
{
    /// <summary>
    /// Obfuscator runtime call: nothing to do here.
    /// </summary>
    public static class RuntimeGuard
    {
        public static void Initialize()
        {
        }
    }
}
