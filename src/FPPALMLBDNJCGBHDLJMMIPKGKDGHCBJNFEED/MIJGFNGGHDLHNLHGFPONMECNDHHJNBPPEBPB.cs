using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.BL.General;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    /// Part type helpers under the name NumberOfPoles uses: hand on to FamilyKindExtensions.
    /// </summary>
    public static class MIJGFNGGHDLHNLHGFPONMECNDHHJNBPPEBPB
    {
        public static bool HHJIENLECLGBBOHBKNBPHDNKEJFKAPBCDODC(PartType partType) => partType.IsDistributionBoardType();
    }
}
