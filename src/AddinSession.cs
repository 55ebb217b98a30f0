/// <summary>
/// Obfuscator runtime call: nothing to do here.
/// </summary>
public static class AddinSession
{
    public static class Instance
    {
        public static void EnsureInitialized()
        {
        }
    }
}
