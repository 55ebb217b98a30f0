using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace MHKCGKLJPMPMFEGLJOGAJIJIDGDFMNBOCKHB
{
    /// <summary>
    /// Element selection: which elements are wanted, and the candidate set to test.
    /// </summary>
    public interface JCJKCNPANJDFPPMMFLHOHEFHCMMDBLFIGOHI
    {
        bool FJIPJNCEBGBMBPGNAOOLLMHNKNLFAEMJKPPP(Element element);

        IEnumerable<ElementId> IMMIGMOOIKLKDDPIICDDNNICNNJCFFOEMCOG();
    }
}
