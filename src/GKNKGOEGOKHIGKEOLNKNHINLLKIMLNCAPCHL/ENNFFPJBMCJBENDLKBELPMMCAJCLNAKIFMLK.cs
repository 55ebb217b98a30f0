using System;

namespace GKNKGOEGOKHIGKEOLNKNHINLLKIMLNCAPCHL
{
    /// <summary>
    /// Raised when an exception handler chain fails or ends without an exception to throw.
    /// </summary>
    public class ENNFFPJBMCJBENDLKBELPMMCAJCLNAKIFMLK : Exception
    {
        public ENNFFPJBMCJBENDLKBELPMMCAJCLNAKIFMLK(string message) : base(message)
        {
        }

        public ENNFFPJBMCJBENDLKBELPMMCAJCLNAKIFMLK(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
