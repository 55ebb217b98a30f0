namespace FHDAMBPDEBJOMLDPJBJENAKNHKDDNOLMFDAF
{
    /// <summary>
    /// Raised when an element's extended-data schema is met while checking editability.
    /// </summary>
    public class ExtendedDataSchemaEventArgs : System.EventArgs
    {
    }
}
