/// <summary>
/// Obfuscator runtime call: nothing to do here.
/// </summary>
public static class FormEnvironment
{
    public static void Initialize()
    {
    }
}
