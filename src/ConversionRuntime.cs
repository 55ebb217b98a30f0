/// <summary>
/// Obfuscator runtime call: nothing to do here.
/// </summary>
public static class ConversionRuntime
{
    public static class Current
    {
        public static void EnsureInitialized()
        {
        }
    }
}
