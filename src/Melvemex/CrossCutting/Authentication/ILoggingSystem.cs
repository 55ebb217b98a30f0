namespace Melvemex.CrossCutting.Authentication
{
    /// <summary>
    /// The logging the sign-in is given; it writes through <see cref="AuthenticationLog"/>.
    /// </summary>
    public interface ILoggingSystem
    {
    }
}
