namespace GCPJLNFJPKIIKFJCGDHNOMFGCOCBHBLJGLFN
{
    /// <summary>
    /// A profile of mapping configurations.
    /// </summary>
    public interface IProfileConfiguration
    {
    }
}
