namespace FilterSystem
{
    /// <summary>
    /// Obfuscator runtime call: nothing to do here.
    /// </summary>
    public static class Initializer
    {
        public static class Default
        {
            public static void Run()
            {
            }
        }
    }
}
