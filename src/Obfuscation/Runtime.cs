namespace Obfuscation
{
    /// <summary>
    /// Obfuscator runtime call: nothing to do here.
    /// </summary>
    public static class Runtime
    {
        public static void Initialize()
        {
        }
    }
}
