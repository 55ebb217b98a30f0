using System;

namespace HLHFDEIMGIKPALJOLELMBOPLNEBCEOCKIDPL
{
    /// <summary>
    /// A token that is not yet or no longer valid, with a message in the user's language: a message
    /// for the user, passed on rather than logged.
    /// </summary>
    public class NKCOFBJAFIKLLHMEEJMHJLDKNLHGEOLIADIG : Melvemex.CrossCutting.Exceptions.LogMessageException
    {
        public NKCOFBJAFIKLLHMEEJMHJLDKNLHGEOLIADIG(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
