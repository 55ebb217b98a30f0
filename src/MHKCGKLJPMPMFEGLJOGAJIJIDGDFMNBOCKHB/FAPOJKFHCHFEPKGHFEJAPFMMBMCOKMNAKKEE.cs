using Autodesk.Revit.DB;

namespace MHKCGKLJPMPMFEGLJOGAJIJIDGDFMNBOCKHB
{
    /// <summary>
    /// Decides whether a referenced connector counts as connected to the element's own connector.
    /// </summary>
    public interface FAPOJKFHCHFEPKGHFEJAPFMMBMCOKMNAKKEE
    {
        bool DOLEHNHPBBAJELHIDMMKCBFEADGEBIHGMNME(Connector referenced, Connector own);
    }
}
