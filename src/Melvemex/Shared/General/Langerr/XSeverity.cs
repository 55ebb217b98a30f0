namespace Melvemex.Shared.General.Langerr
{
    /// <summary>
    /// How grave an error is; CommandFatal ends the running command.
    /// </summary>
    public enum XSeverity
    {
        SEVERITY_INFORMATIVE,
        SEVERITY_WARNING,
        SEVERITY_ERROR,
        SEVERITY_EXCEPTION,
        CommandFatal
    }
}
