namespace ModelConnections
{
    /// <summary>
    /// The default connection filter under another name: hands on to DefaultElementSelection.
    /// </summary>
    public class DefaultConnectionFilter : MHKCGKLJPMPMFEGLJOGAJIJIDGDFMNBOCKHB.DefaultElementSelection
    {
    }
}
