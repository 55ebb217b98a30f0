/// <summary>
/// Obfuscator runtime call: nothing to do here.
/// </summary>
public static class RuntimeGuard
{
    public static class Instance
    {
        public static void Initialize()
        {
        }

        public static void Verify()
        {
        }
    }
}
