using System;

namespace HLHFDEIMGIKPALJOLELMBOPLNEBCEOCKIDPL
{
    /// <summary>
    /// An error the sign-in provider reported.
    /// </summary>
    public class EMHMDHIPHCMOMEKFPKFDLJNDKGJHNEKBCHEL : Exception
    {
        public EMHMDHIPHCMOMEKFPKFDLJNDKGJHNEKBCHEL(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
