namespace Diagnostics
{
    /// <summary>
    /// Variable dump under another name: hands on to Assertions.VariableDumper.
    /// </summary>
    public static class Dumper
    {
        public static string Dump(object variables) => Assertions.VariableDumper.Dump(variables);
    }
}
