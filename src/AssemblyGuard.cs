/// <summary>
/// Obfuscator runtime call: nothing to do here.
/// </summary>
public static class AssemblyGuard
{
    public static class Instance
    {
        public static void Verify()
        {
        }
    }
}
