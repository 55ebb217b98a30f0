/// <summary>
/// Obfuscator runtime call: nothing to do here.
/// </summary>
public static class ModuleGuard
{
    public static void Initialize()
    {
    }

    public static class Runtime
    {
        public static void Initialize()
        {
        }
    }

    public static class Current
    {
        public static void Initialize()
        {
        }
    }
}
