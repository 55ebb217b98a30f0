namespace DorriZo.Framework.Utilities
{
    using Autodesk.Revit.DB;

    public static class FamilyInstanceUtilities
    {
        /// <summary>The point the instance's parts are measured from: its location, in millimetres.</summary>
        public static XYZ GetConnectedPart(FamilyInstance familyInstance) => MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.FamilyInstanceTools.GetLocationInMillimeters(familyInstance);
    }

    /// <summary>
    /// Names of the part generation's transactions. Their texts aren't in the sources, so each
    /// reads as its own name.
    /// </summary>
    public static class FailurePopup
    {
        public const string InsertElement = nameof(InsertElement);
    }
}
