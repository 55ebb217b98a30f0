/// <summary>
/// Obfuscator runtime call: nothing to do here.
/// </summary>
public static class AssemblyInit
{
    public static void Run()
    {
    }
}
