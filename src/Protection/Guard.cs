namespace Protection
{
    /// <summary>
    /// Obfuscator runtime call: nothing to do here.
    /// </summary>
    public static class Guard
    {
        public static void Verify()
        {
        }
    }
}
