/// <summary>
/// Obfuscator runtime call: nothing to do here.
/// </summary>
public static class ModuleContext
{
    public static class Current
    {
        public static void Initialize()
        {
        }
    }
}
