using System;
using Autodesk.Revit.DB;

namespace MHKCGKLJPMPMFEGLJOGAJIJIDGDFMNBOCKHB
{
    /// <summary>
    /// Connector filter that asks a delegate.
    /// </summary>
    public class FNKNOKBNOGOPGJCJGBHPBCHKLHPANBMHPAPA(Func<Connector, bool> predicate) : CJDCHEKAFANHIADNDKMLIHJFKOPNGNKKJDAH
    {
        public bool JIBBFJBIJMDNHBJNPKFPHDPKMKFGAHMLOHJB(Connector connector) => predicate(connector);
    }
}
