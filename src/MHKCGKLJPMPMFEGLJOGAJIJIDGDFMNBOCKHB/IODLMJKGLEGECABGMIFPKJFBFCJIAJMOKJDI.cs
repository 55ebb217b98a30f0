using Autodesk.Revit.DB;

namespace MHKCGKLJPMPMFEGLJOGAJIJIDGDFMNBOCKHB
{
    /// <summary>
    /// Default connection match: takes every referenced connector.
    /// </summary>
    public class IODLMJKGLEGECABGMIFPKJFBFCJIAJMOKJDI : FAPOJKFHCHFEPKGHFEJAPFMMBMCOKMNAKKEE
    {
        public bool DOLEHNHPBBAJELHIDMMKCBFEADGEBIHGMNME(Connector referenced, Connector own) => true;
    }
}
