using Autodesk.Revit.DB;

namespace MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM
{
    /// <summary>
    /// Family instance helpers: where an instance stands (in millimetres), its host and turn.
    /// </summary>
    public static partial class FamilyInstanceTools
    {
        public static XYZ GetLocationInMillimeters(FamilyInstance familyInstance) => PointUnits.FeetToMillimeters(((LocationPoint)familyInstance.Location).Point);

        public static bool IsHosted(FamilyInstance familyInstance) => familyInstance.Host != null;

        /// <summary>Whether the instance stands on a work plane rather than on a host face.</summary>
        public static bool IsOnWorkPlane(FamilyInstance familyInstance) => familyInstance.Host is SketchPlane;

        /// <summary>The instance's turn about the vertical, in radians, read from its hand orientation.</summary>
        public static double GetRotation(FamilyInstance familyInstance) => System.Math.Atan2(familyInstance.HandOrientation.Y, familyInstance.HandOrientation.X);

        public static ElementSet ToElementSet(FamilyInstance familyInstance)
        {
            ElementSet elementSet = new ElementSet();
            elementSet.Insert(familyInstance);
            return elementSet;
        }
    }
}
