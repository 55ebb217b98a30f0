/*
 * Holds one planar face of a range-box family's geometry together with the category name it was
 * found under, a point to insert at, the color of its material and a zero-based gang index.
 * RangeBoxGeometry.GetGangFaces creates one per matching face. All five values are checked and
 * fixed in the constructor and only exposed through read-only properties afterwards.
 */
using Autodesk.Revit.DB;
using System;

namespace HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE
{
    public class GangFace
    {
        private readonly string _category;

        private readonly global::Autodesk.Revit.DB.Color _color;

        private readonly global::Autodesk.Revit.DB.PlanarFace _face;

        private readonly int _gangNumber;

        private readonly global::Autodesk.Revit.DB.XYZ _insertionPoint;

        public string Category => _category;

        public global::Autodesk.Revit.DB.Color Color => _color;

        public global::Autodesk.Revit.DB.PlanarFace Face => _face;

        public int GangNumber => _gangNumber;

        public global::Autodesk.Revit.DB.XYZ InsertionPoint => _insertionPoint;

        public GangFace(string category, global::Autodesk.Revit.DB.PlanarFace face, XYZ insertionPoint, global::Autodesk.Revit.DB.Color color, int gangNumber)
        {
            // Checks run in this order: blank category, then negative gang number, then null face,
            // insertion point and color. With several bad arguments, the first failing check
            // decides which exception is thrown. A gang number of zero is valid.
            if (string.IsNullOrWhiteSpace(category))
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(31332));
            }
            if (gangNumber < 0)
            {
                throw new ArgumentOutOfRangeException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236588));
            }
            _category = category;
            // Each reference argument is assigned and null-checked in one step, so a null makes
            // construction fail before any later field is set.
            _face = face ?? throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236612));
            _insertionPoint = insertionPoint ?? throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236624));
            _color = color ?? throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236656));
            _gangNumber = gangNumber;
        }
    }
}
