/// <summary>
/// Obfuscator runtime call: nothing to do here.
/// </summary>
public static class CallTrace
{
    public static class Current
    {
        public static void Record(object value)
        {
        }
    }
}
