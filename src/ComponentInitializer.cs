/// <summary>
/// Obfuscator runtime call: nothing to do here.
/// </summary>
public static class ComponentInitializer
{
    public static class Current
    {
        public static void Initialize()
        {
        }
    }
}
