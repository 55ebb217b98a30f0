/*
 * Compares Revit colors by their red, green and blue values only, so separate Color instances with
 * equal channels count as equal in hash-based collections.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public class RevitColorComparer : IEqualityComparer<Color>
    {
        #region Public Methods

        public bool Equals(Color color1, Color color2)
        {
            return color1.Red == color2.Red && color1.Green == color2.Green && color1.Blue == color2.Blue;
        }

        public int GetHashCode(Color a)
        {
            // Adds up the channel hashes, so equal colors always hash alike. For example,
            // (10,20,30) and (30,20,10) both give 60, but Equals still tells them apart.
            return a.Red.GetHashCode() + a.Green.GetHashCode() + a.Blue.GetHashCode();
        }

        public RevitColorComparer()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }
        #endregion Public Methods
    }
}
