using Autodesk.Revit.DB;

namespace MHKCGKLJPMPMFEGLJOGAJIJIDGDFMNBOCKHB
{
    /// <summary>
    /// Default connector filter: takes every connector.
    /// </summary>
    public class CNBMCCABJCBCEPJACCLEDLBMEIAFJIODMFNH : CJDCHEKAFANHIADNDKMLIHJFKOPNGNKKJDAH
    {
        public bool JIBBFJBIJMDNHBJNPKFPHDPKMKFGAHMLOHJB(Connector connector) => true;
    }
}
