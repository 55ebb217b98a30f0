namespace SwiRaC
{
    /// <summary>
    /// An object kept in an MfObjectCollection under its key.
    /// </summary>
    internal class MfObject
    {
    }
}
