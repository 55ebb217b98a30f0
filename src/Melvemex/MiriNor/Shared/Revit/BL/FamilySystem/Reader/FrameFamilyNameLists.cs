using System.Collections.Generic;
using System.Linq;

namespace Melvemex.MiriNor.Shared.Revit.BL.FamilySystem.Reader
{
    /// <summary>
    /// The first of the two frame family name lists that FrameFamilyChecker matches besides the
    /// sized frames: the add-in's setting "FirstFrameFamilyNames" (nothing in the tree lists them).
    /// </summary>
    public class FirstFrameFamilyNames
    {
        public List<string> LstFamilyNames => AppSettings.Instance.GetList("FirstFrameFamilyNames").ToList();
    }

    /// <summary>
    /// The second frame family name list: the add-in's setting "SecondFrameFamilyNames".
    /// </summary>
    public class SecondFrameFamilyNames
    {
        public List<string> LstFamilyNames => AppSettings.Instance.GetList("SecondFrameFamilyNames").ToList();
    }
}
