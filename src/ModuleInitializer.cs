/// <summary>
/// Obfuscator runtime call: nothing to do here.
/// </summary>
public static class ModuleInitializer
{
    public static void Initialize()
    {
    }

    public static void EnsureInitialized()
    {
    }

    public static class Instance
    {
        public static void Initialize()
        {
        }

        public static void EnsureInitialized()
        {
        }
    }

    public static class Runtime
    {
        public static void Initialize()
        {
        }
    }
}
