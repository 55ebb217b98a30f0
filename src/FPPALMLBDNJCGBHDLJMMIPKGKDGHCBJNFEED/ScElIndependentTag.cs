/*
 * Wraps a Revit IndependentTag that tags a family instance. It lazily resolves and caches the
 * tag's type, its family, the owner view, the tagged instance and the name parsers. ChangeHeight
 * switches the tag to the type in its own family whose parsed height is closest, and then clears
 * the caches that depend on the type. GetTagHeadDistance converts the absolute tag head position
 * into a local offset relative to the tagged instance, and SetTagHeadPosition does the reverse.
 * GetTagMatrix packs that offset together with a horizontal/vertical rotation, and
 * AdjustToSingleTag applies such a matrix to this tag.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Melvemex.Shared.General.GeometrySystem;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using System;
using Melvemex.MiriNor.Shared.Revit.BL.General.Extensions;
using Melvemex.MiriNor.Shared.Revit.Extensions;
using RvtCSBasic.General;
using ILDNOPPPPJECNPHHGBOJHCFCAHEPOJKDOMPF = DorriZo.Handlers.IndependTagHandler;
using IIKLDOAPICHFDDFIPJMMEDJOKPANHPHJNFHI = DRAVEVIO.BF.Revit.SearchandReplaceSymbology.Settings.MatrixAngles;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public class ScElIndependentTag
    {
        #region Fields

        private Autodesk.Revit.DB.IndependentTag _mIndependentTag;


        private FamilySymbol _mFamilySymbol;
        private ScElTagFamily _mScELTagFamily;
        private AOGGPAFGFAKELLJAFHDBBFGDNOBEJJOEKHMC _mScElFamilyInstanceTagged;
        private Autodesk.Revit.DB.View _mView;
        private TagFamilyNameParser _mTagFamilyNameParser;
        private TagFamilyTypeNameParser _mTagFamilyTypeNameParser;
        /// <summary>
        /// A Tuple so that a null height, from an unparseable name, is cached as well; a null field
        /// means it has not been computed yet.
        /// </summary>
        private Tuple<double?> _mTupHeight;


        #endregion

        #region Properties

        public IndependentTag IndependentTag
        {
            get { return _mIndependentTag; }
        }

        private FamilySymbol FamilySymbol
        {
            get
            {
                // Cleared by ResetCachedValues after a type change, so the next read returns the
                // new type.
                if (_mFamilySymbol == null)
                {
                    _mFamilySymbol = ILDNOPPPPJECNPHHGBOJHCFCAHEPOJKDOMPF.GetTypePlease(IndependentTag);
                }
                return _mFamilySymbol;
            }
        }

        

        private ScElTagFamily SCELTagFamily
        {
            get
            {
                // ResetCachedValues leaves this in place, which holds because ChangeHeight only
                // picks types from this same family. The ScElTagFamily constructor checks that the
                // family belongs to an electrical tag category.
                if (_mScELTagFamily == null)
                {
                    _mScELTagFamily = new ScElTagFamily(FamilySymbol.Family);
                }
                return _mScELTagFamily;
            }
        }

        private Document Document
        {
            get { return IndependentTag.Document; }
        }

        public AOGGPAFGFAKELLJAFHDBBFGDNOBEJJOEKHMC ScElFamilyInstanceTagged
        {
            get
            {
                if (_mScElFamilyInstanceTagged == null)
                {
                    // The "as" cast gives null when the tagged element is not a FamilyInstance,
                    // and Require.NotNull then rejects it.
                    FamilyInstance fi = IndependentTag.GetTaggedLocalElement() as FamilyInstance;
                    GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(fi, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203352));
                    _mScElFamilyInstanceTagged = new AOGGPAFGFAKELLJAFHDBBFGDNOBEJJOEKHMC(fi);
                }
                return _mScElFamilyInstanceTagged;
            }
        }

        public Autodesk.Revit.DB.View View
        {
            get
            {
                if (_mView == null)
                {
                    // Used only when no view was given to the constructor, as with the overload
                    // that takes just the tagged instance.
                    _mView = IndependentTag.GetOwnerView();
                }
                return _mView;
            }
        }

        public TagFamilyNameParser TagFamilyNameParser
        {
            get
            {
                if (_mTagFamilyNameParser == null)
                {
                    _mTagFamilyNameParser = new TagFamilyNameParser(FamilySymbol.Family.Name);
                }
                return _mTagFamilyNameParser;
            }
        }

        public TagFamilyTypeNameParser TagFamilyTypeNameParser
        {
            get
            {
                if (_mTagFamilyTypeNameParser == null)
                {
                    _mTagFamilyTypeNameParser = new TagFamilyTypeNameParser(IndependentTag.Name);
                }
                return _mTagFamilyTypeNameParser;
            }
        }

        public double? Height
        {
            get
            {
                if (_mTupHeight == null)
                {
                    // Stays null when TagFamilyTypeNameParser.CanParse is false; otherwise it is
                    // the parsed height.
                    _mTupHeight = new Tuple<double?>(TagFamilyTypeNameParser.CanParse ? (double?) TagFamilyTypeNameParser.Height : null);
                }
                return _mTupHeight.Item1;
            }
        }

        #endregion

        #region Methods

        public ScElIndependentTag(IndependentTag tag, Autodesk.Revit.DB.View view)
        {
            // The tagged instance is left to be resolved from the tag on first use.
            _mIndependentTag = tag;
            _mScElFamilyInstanceTagged = null;
            _mView = view;
        }

        public ScElIndependentTag(IndependentTag tag, AOGGPAFGFAKELLJAFHDBBFGDNOBEJJOEKHMC scElFamilyInstanceTagged)
        {
            _mIndependentTag = tag;
            _mScElFamilyInstanceTagged = scElFamilyInstanceTagged;
        }

        public ScElIndependentTag(IndependentTag tag, AOGGPAFGFAKELLJAFHDBBFGDNOBEJJOEKHMC scElFamilyInstanceTagged, Autodesk.Revit.DB.View view)
        {
            _mIndependentTag = tag;
            _mScElFamilyInstanceTagged = scElFamilyInstanceTagged;
            _mView = view;
        }


        private void ChangeFamilySymbol(FamilySymbol fSym, NewTransaction transaction)
        {
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(fSym, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(204492));
            // When the tag already has this type, nothing is changed and the caches are kept.
            if (IndependentTag.GetTypeId() != fSym.Id)
            {
                TransactionHelper.Do(Document, transaction, () => IndependentTag.ChangeTypeId(fSym.Id));
                // Clears the type, the type-name parser and the height so they are read again from
                // the new type.
                ResetCachedValues();
            }
        }

        
        private void ResetCachedValues()
        {
            _mFamilySymbol = null;
            _mTagFamilyTypeNameParser = null;
            _mTupHeight = null;
        }

        

        public void ChangeHeight(double height, NewTransaction transaction)
        {
            FamilySymbol heightFamilySymbol = SCELTagFamily.GetClosestFamilySymbol(height);

            // GetClosestFamilySymbol returns null only when the family has no types, and in that
            // case the tag keeps its type.
            if (heightFamilySymbol != null)
            {
                ChangeFamilySymbol(heightFamilySymbol, transaction);
            }
        }

        

        public XYZ GetTagHeadDistance()
        {
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(View, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(204526));
            // Per-axis factors for this view. CalculateDistance divides by them and
            // CalculateAbsolutePoint multiplies by them, so every component must be non-zero.
            XYZ tagHeadConstantPoint = ScElFamilyInstanceTagged.ScElFamilySymbol.GetScale(View);
            XYZ wireVector = FamilyInstanceTools.GetPowerConnectorOffset(ScElFamilyInstanceTagged.FamilyInstance);
            // Both points are passed in millimetres, so the returned offset is in millimetres with
            // Z set to 0. Example: tag head at (1100,2000), instance at (1000,2000), rotation 0,
            // scale (2,2,1) and wire offset (10,0,0) give a difference of (100,0), scaled to
            // (50,0), minus the offset, which is (40,0).
            return CalculateDistance(IndependentTag.TagHeadPosition.FromFeetToMm(),
                                     FamilyInstanceTools.GetRotation(ScElFamilyInstanceTagged.FamilyInstance),
                                     tagHeadConstantPoint,
                                     FamilyInstanceTools.GetLocationInMillimeters(ScElFamilyInstanceTagged.FamilyInstance),
                                     wireVector);
        }


        public void SetTagHeadPosition(XYZ point, NewTransaction transaction)
        {
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(View, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(204526));
            XYZ tagHeadConstantPoint = ScElFamilyInstanceTagged.ScElFamilySymbol.GetScale(View);
            XYZ wireVector = FamilyInstanceTools.GetPowerConnectorOffset(ScElFamilyInstanceTagged.FamilyInstance);
            // Inverse of GetTagHeadDistance: (40,0) plus the offset (10,0) gives (50,0), scaled to
            // (100,0), rotated, plus the location, which is (1100,2000).
            XYZ xyz = CalculateAbsolutePoint(point,
                                             FamilyInstanceTools.GetRotation(ScElFamilyInstanceTagged.FamilyInstance),
                                             tagHeadConstantPoint,
                                             FamilyInstanceTools.GetLocationInMillimeters(ScElFamilyInstanceTagged.FamilyInstance),
                                             wireVector);

            // Converted back to feet for Revit; Z is always 0 here.
            TransactionHelper.Do(IndependentTag.Document, transaction, () => IndependentTag.TagHeadPosition = xyz.FromMmToFeet());
        }

        

        public GeMatrixT3d GetTagMatrix()
        {
            // 0 for horizontal and π/2 for vertical, the pair that GetTagOrientation maps back to
            // these two orientations.
            double rotation = IndependentTag.TagOrientation == TagOrientation.Horizontal ? 0 : Math.PI / 2;
            // The matrix origin holds the local offset, not the absolute position, which is why
            // AdjustToSingleTag passes it to SetTagHeadPosition.
            XYZ insertPoint = GetTagHeadDistance();
            Transform transform = Transform.CreateRotation(XYZ.BasisZ, rotation);
            transform.Origin = insertPoint;
            return transform.ToGeMatrixT3d();
        }

        /// <summary>
        /// Adjustment of tag head position and tag orientation based on the given single tag matrix.
        /// </summary>
        public void AdjustToSingleTag(GeMatrixT3d singleTagGeMat, NewTransaction transaction)
        {
            // Position and orientation are set in two separate TransactionHelper calls that share
            // the same transaction.
            SetTagHeadPosition(singleTagGeMat.Origin.ToXYZ(), transaction);
            TagOrientation tagOrientation = GetTagOrientation(IIKLDOAPICHFDDFIPJMMEDJOKPANHPHJNFHI.GetRotation(singleTagGeMat));
            TransactionHelper.Do(IndependentTag.Document, transaction, () => IndependentTag.TagOrientation = tagOrientation);
        }

        /// <summary>
        /// Vertikal / Horizontal sind paarweise äquivalent.
        /// </summary>
        private TagOrientation GetTagOrientation(double theta)
        {
            // The remainder by π folds the angle into [-π/2, π/2], so angles π apart give the same
            // orientation. For example, 0.9π becomes -0.1π, which is horizontal, while 0.4π stays
            // vertical.
            double angle = Math.IEEERemainder(theta, Math.PI);
            bool isBot = angle.NearlyEqualsTolerance(0, Math.PI / 4) || angle.NearlyEqualsTolerance(Math.PI, Math.PI / 4);
            return isBot ? TagOrientation.Horizontal : TagOrientation.Vertical;
        }

        #region Local points

        /// <summary>
        /// Calculate the absolut point of the tag in the drawing
        /// </summary>
        private static XYZ CalculateAbsolutePoint(XYZ tagHeadDistanceMm, double rotation, XYZ scaling, XYZ staticTagHeadPoint, XYZ offsetToWire)
        {
            // The wire offset is added before scaling, so it is scaled and rotated with the
            // distance.
            XYZ sum = tagHeadDistanceMm + offsetToWire;

            XYZ scaledDistance = new XYZ(scaling.X * sum.X, scaling.Y * sum.Y, scaling.Z * sum.Z);
            XYZ localRotatedPoint = Transform.CreateRotationAtPoint(XYZ.BasisZ, rotation, XYZ.Zero).OfPoint(scaledDistance);

            return new XYZ(staticTagHeadPoint.X + localRotatedPoint.X, staticTagHeadPoint.Y + localRotatedPoint.Y, 0);
        }


        /// <summary>
        /// Calculate the distance to offsetToWire. This distance is used to set the TagHeadPosition
        /// in order to get a uniform distance between the tag head and the wire independent of the tag family.
        /// </summary>
        private static XYZ CalculateDistance(XYZ jigPoint, double rotation, XYZ scaling, XYZ staticTagHeadPoint, XYZ offsetToWire)
        {
            XYZ currentTagHeadPosition = jigPoint - staticTagHeadPoint; //Absolute Difference

            // Rotating by the negative instance rotation undoes the rotation applied in
            // CalculateAbsolutePoint.
            XYZ p1 = Transform.CreateRotationAtPoint(XYZ.BasisZ, -rotation, XYZ.Zero).OfPoint(currentTagHeadPosition);

            XYZ p2 = new XYZ(p1.X / scaling.X, p1.Y / scaling.Y, p1.Z / scaling.Z);

            return new XYZ(p2.X - offsetToWire.X, p2.Y - offsetToWire.Y, 0);
        }

        #endregion

        #endregion
    }
}
