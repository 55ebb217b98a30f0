using Autodesk.Revit.DB;

namespace MHKCGKLJPMPMFEGLJOGAJIJIDGDFMNBOCKHB
{
    /// <summary>
    /// Decides which of an element's own connectors are taken.
    /// </summary>
    public interface CJDCHEKAFANHIADNDKMLIHJFKOPNGNKKJDAH
    {
        bool JIBBFJBIJMDNHBJNPKFPHDPKMKFGAHMLOHJB(Connector connector);
    }
}
