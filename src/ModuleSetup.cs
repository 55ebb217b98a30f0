/// <summary>
/// Obfuscator runtime call: nothing to do here.
/// </summary>
public static class ModuleSetup
{
    public static class Initializer
    {
        public static void EnsureInitialized()
        {
        }
    }
}
