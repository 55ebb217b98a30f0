using System;

namespace HJNCPDFNCNIOPMOECOBMIJPLAOPGLMONLBDN
{
    /// <summary>
    /// The update server could not be reached or answered with a failing status.
    /// </summary>
    public class BEICFMPKAEOHGNGPOJMDNPCNJPMBDFJNAKLI : Exception
    {
        public BEICFMPKAEOHGNGPOJMDNPCNJPMBDFJNAKLI(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
