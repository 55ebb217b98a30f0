/*
 * Draws annotation geometry into a single drafting, legend or section view: detail lines,
 * rectangles, ellipses, text notes, filled regions, family instances and scaled, moved and rotated
 * curve sets. Callers give points and lengths in millimetres, and each method converts them to
 * feet before calling the Revit API. Methods that take a NewTransaction or call
 * TransactionHelper.Do wrap their work in that helper, together with a failure preprocessor.
 * DrawDetailCurves and DrawConstructionSilhouette first pass their curves through TransformCurves,
 * which scales, then moves, then rotates them about the insertion point.
 * GetGeomExtentsGenericModelFamily and ExpandExtents compute an axis-aligned box around lines and
 * arcs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP;
using Melvemex.Shared.MiriNor.TransferLayer.LayerSystem;
using Melvemex.MiriNor.Shared.Revit.BL.FamilySystem;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.MiriNor.Shared.Revit.BL.Platform;
using Melvemex.MiriNor.Revit;
using static CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP;
using Math = System.Math;
using FHBFPPPDCAGDPGHFCIBMCAAJDDIIFLOCLJOM = FailurePreprocessing.FailurePatch;
using FLGADEGDFJLHFAMEABFNDOPAHPBJIKOBKLEC = FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED.FilledRegionTypeFactory;
using GKJFIBPOEHGAFKBODBHODPBFCBLPDCBJGFGE = FailurePreprocessing.FailurePatchPreprocessor;
using IPNHGMHPIDLMDBLDDEPOBOELNOLAOBNDKMEA = EsdProperties.ExceptionCollector;
using JCHNJAAGFAJAAKJPONHGJEJJAGFIKOLLMMIB = FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED.AnnotationModelSpaceElements;
using JLCOJAOLHFEJDPKMIADMGLDDCIJBMHJNDNIG = Melvemex.MiriNor.EL.Revit.BL.Bureau.FamilySymbolBureauExtensions;
using KLPDJPFGHKIBGAGAOLAIDKEDNJMNJFFHGFBH = FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED.PlatformProvider;

namespace FloorPlanOutline
{
    /// <summary>
    /// Bound to one view at construction. Every element it creates is owned by that view.
    /// </summary>
    public class ViewGeometryDrawer
    {
        /// <summary>
        /// The only state the class holds. Document and Application are both read through this
        /// view.
        /// </summary>
        private Autodesk.Revit.DB.View m_view;

        private Document Document
        {
            get
            {
                return ((Element)this.m_view).Document;
            }
        }

        private Autodesk.Revit.ApplicationServices.Application Application
        {
            get
            {
                return this.Document.Application;
            }
        }

        public ViewGeometryDrawer(
          Autodesk.Revit.DB.View view)
        {
            // Any other view type fails this check, so m_view is never set to an unsupported view.
            Require.True(view.ViewType == ViewType.DraftingView || view.ViewType == ViewType.Legend || view.ViewType == ViewType.Section);
            this.m_view = view;
        }

        public DetailLine DrawLine(
          XYZ startPoint,
          XYZ endPoint)
        {
            // Both points are converted from millimetres before Line.CreateBound. The as-cast
            // gives null, rather than throwing, if the created curve is not a DetailLine.
            return this.Document.Create.NewDetailCurve(this.m_view, (Curve)Line.CreateBound(startPoint.FromMmToFeet(), endPoint.FromMmToFeet())) as DetailLine;
        }

        public DetailCurve DrawEllipse(
          XYZ center,
          double xRadius,
          double yRadius)
        {
            // The parameter range 0 to 2π makes the arc method produce a closed ellipse.
            return this.DrawEllipseArc(center, xRadius, yRadius, 0.0, 2.0 * Math.PI);
        }

        public DetailCurve DrawEllipseArc(
          XYZ center,
          double xRadius,
          double yRadius,
          double startParameter,
          double endParameter)
        {
            // Start and end are ellipse parameters in radians. They are passed through unchanged,
            // while only the centre and the two radii are converted from millimetres.
            Require.True(startParameter <= endParameter);
            // The axes are fixed to world X and Y, so xRadius always lies along X and the ellipse
            // is never tilted.
            Curve curve = KLPDJPFGHKIBGAGAOLAIDKEDNJMNJFFHGFBH.Instance.IEllipse.CreateCurve(center.FromMmToFeet(), xRadius.MmToFeet(), yRadius.MmToFeet(), XYZ.BasisX, XYZ.BasisY, startParameter, endParameter);
            return this.Document.Create.NewDetailCurve(this.m_view, curve);
        }

        public List<DetailCurve> DrawRectangle(
          XYZ origin,
          double width,
          double height)
        {
            // Four separate detail lines run counter-clockwise from origin. For example, origin
            // (10,20,0), width 100 and height 50 give corners (10,20), (110,20), (110,70) and
            // (10,70) in millimetres, and the last line closes back to the start. The lines are
            // not joined into a loop.
            return new List<DetailCurve>()
      {
        this.Document.Create.NewDetailCurve(this.m_view, (Curve) Line.CreateBound((origin + new XYZ(0.0, 0.0, 0.0)).FromMmToFeet(), (origin + new XYZ(width, 0.0, 0.0)).FromMmToFeet())),
        this.Document.Create.NewDetailCurve(this.m_view, (Curve) Line.CreateBound((origin + new XYZ(width, 0.0, 0.0)).FromMmToFeet(), (origin + new XYZ(width, height, 0.0)).FromMmToFeet())),
        this.Document.Create.NewDetailCurve(this.m_view, (Curve) Line.CreateBound((origin + new XYZ(width, height, 0.0)).FromMmToFeet(), (origin + new XYZ(0.0, height, 0.0)).FromMmToFeet())),
        this.Document.Create.NewDetailCurve(this.m_view, (Curve) Line.CreateBound((origin + new XYZ(0.0, height, 0.0)).FromMmToFeet(), (origin + new XYZ(0.0, 0.0, 0.0)).FromMmToFeet()))
      };
        }

        public TextNote DrawText(
          XYZ position,
          XYZ baseDirection,
          XYZ upDirection,
          double width,
          TextAlignFlags alignment,
          TextNoteType textNoteType,
          string text,
          double size)
        {
            // Empty text is rejected before any element is created.
            Require.NotEmpty(text);
            // Position, both direction vectors, the width and the size each go through the
            // millimetre-to-feet conversion before TextNoteHelper.Create.
            TextNote textNote = TextNoteHelper.Create(this.Document, this.m_view, position.FromMmToFeet(), baseDirection.FromMmToFeet(), upDirection.FromMmToFeet(), width.MmToFeet(), size.MmToFeet(), alignment, textNoteType, text);
            // A null note from the helper becomes a Require failure instead of a null return
            // value.
            Require.NotNull((object)textNote, IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(181142));
            return textNote;
        }

        public TextNote DrawText(
          XYZ position,
          TextAlignFlags alignment,
          TextNoteType textNoteType,
          string text,
          double size)
        {
            Require.NotEmpty(text);
            // Same checks as the longer overload, but calls the helper overload that takes no
            // direction vectors and no width.
            TextNote textNote = TextNoteHelper.Create(this.Document, this.m_view, position.FromMmToFeet(), alignment, textNoteType, text, size.MmToFeet());
            Require.NotNull((object)textNote, IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(181142));
            return textNote;
        }

        /// <summary>
        /// Builds curve loops and then creates the region inside TransactionHelper.Do. It returns
        /// null when regionType is null, when the loops cannot be built, or when
        /// FilledRegion.Create throws. Errors are logged and never rethrown.
        /// </summary>
        private FilledRegion CreateFilledRegion(
          LineAndTextAttrSymbol regionType,
          GraphicsStyle lineStyle,
          List<Curve> curves,
          NewTransaction newTransaction)
        {
            FilledRegion filledRegion = (FilledRegion)null;
            if (regionType != null)
            {
                // Starts empty so that a failed loop build leaves nothing to draw; the transaction
                // body then skips creation.
                List<CurveLoop> curveLoops = new List<CurveLoop>();
                try
                {
                    // An empty curve list throws here, because CreateCurveLoops reads curves[0].
                    // The catch below logs the exception and the list stays empty.
                    curveLoops = ViewGeometryDrawer.CreateCurveLoops(curves);
                }
                catch (Exception ex)
                {
                    Logger.write_error(IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(181158) + ex.Message, Array.Empty<object>());
                }
                // The preprocessor is given CannotDrawFilledRegionError with
                // FailureResolutionType.Default and is passed to the transaction below.
                GKJFIBPOEHGAFKBODBHODPBFCBLPDCBJGFGE preprocessor = new GKJFIBPOEHGAFKBODBHODPBFCBLPDCBJGFGE(new List<FHBFPPPDCAGDPGHFCIBMCAAJDDIIFLOCLJOM>()
                {
                    new FHBFPPPDCAGDPGHFCIBMCAAJDDIIFLOCLJOM(BuiltInFailures.FilledRegionFailures.CannotDrawFilledRegionError, FailureResolutionType.Default, (string)null)
                }, true);
                TransactionHelper.Do(this.Document, newTransaction, (IFailuresPreprocessor)preprocessor, (Action)(() =>
                {
                    if (curveLoops.Any<CurveLoop>())
                    {
                        try
                        {
                            // FilledRegion.Create rejects loops that do not form valid boundaries.
                            // That exception is logged, and filledRegion stays null.
                            filledRegion = FilledRegion.Create(this.Document, regionType.Id, this.m_view.Id, (IList<CurveLoop>)curveLoops);
                        }
                        catch (Exception ex)
                        {
                            Logger.write_error(IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(181158) + ex.Message, Array.Empty<object>());
                        }
                    }
                    // The line style is applied in the same transaction, and only when a region
                    // was actually created.
                    if (lineStyle != null && filledRegion != null)
                        filledRegion.SetLineStyleId(lineStyle.Id);
                }));
            }
            return filledRegion;
        }

        /// <summary>
        /// Splits an ordered curve list into runs wherever a curve's start does not meet the
        /// previous curve's end. For example, A(0→1), B(1→2), C(5→6), D(6→5) gives two runs: A,B
        /// and C,D. The list must be non-empty. Closure of each loop is not checked here; it is
        /// left to FilledRegion.Create.
        /// </summary>
        private static List<CurveLoop> CreateCurveLoops(List<Curve> curves)
        {
            List<CurveLoop> curveLoopList = new List<CurveLoop>();
            List<Curve> curveList = new List<Curve>()
      {
        curves[0]
      };
            for (int index = 1; index < curves.Count; ++index)
            {
                XYZ endPoint = curves[index - 1].GetEndPoint(1);
                // IsAlmostEqualTo applies Revit's default tolerance, so a near-touching joint
                // still counts as connected.
                if (!curves[index].GetEndPoint(0).IsAlmostEqualTo(endPoint))
                {
                    curveLoopList.Add(CurveLoop.Create((IList<Curve>)curveList));
                    curveList.Clear();
                }
                curveList.Add(curves[index]);
            }
            // Each iteration adds a curve after any clear, so this last run always holds at least
            // one curve.
            if (((IEnumerable<Curve>)curveList).Any<Curve>())
                curveLoopList.Add(CurveLoop.Create((IList<Curve>)curveList));
            return curveLoopList;
        }

        /// <summary>
        /// Points are in millimetres and are joined in order, and a final line closes the polygon.
        /// Four points give lines p0→p1, p1→p2, p2→p3 and p3→p0. The points form one contiguous
        /// run, so CreateCurveLoops yields a single loop. An empty list fails at points[Count - 1].
        /// </summary>
        public FilledRegion DrawFilledRegion(
          LineAndTextAttrSymbol regionType,
          GraphicsStyle lineStyle,
          List<XYZ> points,
          NewTransaction newTransaction)
        {
            // Unlike the private method, which quietly returns null for a missing type, a null
            // regionType fails here.
            Require.NotNull((object)regionType, IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(181206));
            List<Curve> curves = new List<Curve>();
            for (int index = 0; index < points.Count - 1; ++index)
                curves.Add((Curve)Line.CreateBound(points[index].FromMmToFeet(), points[index + 1].FromMmToFeet()));
            curves.Add((Curve)Line.CreateBound(points[points.Count - 1].FromMmToFeet(), points[0].FromMmToFeet()));
            return this.CreateFilledRegion(regionType, lineStyle, curves, newTransaction);
        }

        /// <summary>
        /// Makes one filled region per curve list in LstFilledRegionsCurves. Only insertionPoint is
        /// converted from millimetres; the silhouette curves are changed in size only by
        /// scaleFactor.
        /// </summary>
        public List<Element> DrawConstructionSilhouette(
          XYZ insertionPoint,
          JCHNJAAGFAJAAKJPONHGJEJJAGFIKOLLMMIB silhouette,
          double rotation,
          Color color,
          double scaleFactor)
        {
            List<Element> elementList = new List<Element>();
            // The region type is fetched once through the FilledRegionTypeFactory alias, using
            // index 0, and shared by every region drawn in the loop.
            LineAndTextAttrSymbol regionType = new FLGADEGDFJLHFAMEABFNDOPAHPBJIKOBKLEC(this.Document, (string)null, ELayerType.DrawFloorPlanSilhoutte).GetFilledRegionType(0, NewTransaction.NecessaryTransaction);
            foreach (List<Curve> regionCurves in silhouette.LstFilledRegionsCurves)
            {
                List<Curve> list = this.TransformCurves(insertionPoint, regionCurves, rotation, color, scaleFactor, elementList);
                // CreateFilledRegion can return null, so the returned list may hold null entries.
                elementList.Add((Element)this.CreateFilledRegion(regionType, (GraphicsStyle)null, list, NewTransaction.NecessaryTransaction));
            }
            return elementList;
        }

        public FamilyInstance PlaceFamilyInstance(
          XYZ insertionPoint,
          FamilySymbol symbol,
          double rotation,
          Color color)
        {
            // Revit requires an active symbol before NewFamilyInstance, so activation comes first.
            JLCOJAOLHFEJDPKMIADMGLDDCIJBMHJNDNIG.ActivateIfNotActive(symbol, NewTransaction.DoNotUse);
            FamilyInstance familyInstance = this.Document.Create.NewFamilyInstance(insertionPoint.FromMmToFeet(), symbol, this.m_view);
            ConversionManager.Instance.IsUpgradeNeeded((Element)familyInstance);
            // Rotation, in radians, is about a vertical axis through the insertion point, so the
            // instance turns in place.
            Line l = Line.CreateUnbound(insertionPoint.FromMmToFeet(), XYZ.BasisZ);
            ElementTransformUtils.RotateElement(this.Document, ((Element)familyInstance).Id, l, rotation);
            // Only the projection line colour is overridden, and only in this view.
            OverrideGraphicSettings elementOverrides = this.m_view.GetElementOverrides(((Element)familyInstance).Id);
            elementOverrides.SetProjectionLineColor(color);
            this.m_view.SetElementOverrides(((Element)familyInstance).Id, elementOverrides);
            return familyInstance;
        }

        /// <summary>
        /// Each transformed curve is drawn under its own Execute call, labelled with the curve's
        /// type name. Curves that are not flat in XY, or are shorter than Revit's minimum length,
        /// are skipped rather than drawn.
        /// </summary>
        public List<Element> DrawDetailCurves(
          XYZ pntInsertion,
          List<Curve> lstCurves,
          double dRotationInRadian,
          Color color,
          double dScaleFactor)
        {
            List<Element> lstDrawnElements = new List<Element>();
            List<Curve> curveList = this.TransformCurves(pntInsertion, lstCurves, dRotationInRadian, color, dScaleFactor, lstDrawnElements);
            using (IPNHGMHPIDLMDBLDDEPOBOELNOLAOBNDKMEA functionality = new IPNHGMHPIDLMDBLDDEPOBOELNOLAOBNDKMEA(IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(181242), IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(181286)))
            {
                // TooShort curve failures are resolved by deleting the element, which is why
                // validity is checked after drawing.
                GKJFIBPOEHGAFKBODBHODPBFCBLPDCBJGFGE preprocessor = new GKJFIBPOEHGAFKBODBHODPBFCBLPDCBJGFGE(new FHBFPPPDCAGDPGHFCIBMCAAJDDIIFLOCLJOM[]
                {
                    new FHBFPPPDCAGDPGHFCIBMCAAJDDIIFLOCLJOM(BuiltInFailures.CurveFailures.TooShort, FailureResolutionType.DeleteElements, (string)null)
                });
                foreach (Curve c in curveList)
                {
                    functionality.Execute(new string[] { IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(181322), c.GetType().Name }, (Action)(() =>
                    {
                        // A bound curve passes if its two end Z values differ by at most 0.001 mm;
                        // for example, Z 0 and 0.0005 mm pass, while 0 and 0.01 mm fail. Arcs and
                        // ellipses also need a normal within 0.001 of +Z or −Z. Unbound curves
                        // skip the end test.
                        bool isPlanar = (!c.IsBound || c.GetEndPoint(0).Z.NearlyEqualsTolerance(c.GetEndPoint(1).Z, 0.001D.MmToFeet()))
                            && (!(c is Arc) || (c as Arc).Normal.IsAlmostEqualTo(XYZ.BasisZ, 0.001) || (c as Arc).Normal.IsAlmostEqualTo(-XYZ.BasisZ, 0.001))
                            && (!(c is Ellipse) || (c as Ellipse).Normal.IsAlmostEqualTo(XYZ.BasisZ, 0.001) || (c as Ellipse).Normal.IsAlmostEqualTo(-XYZ.BasisZ, 0.001));
                        bool isLongEnough = c.Length >= Constants.MINIMUM_REVIT_LENGTH_FEET;
                        if (isPlanar & isLongEnough)
                        {
                            // Creation and the colour override run in two separate
                            // TransactionHelper.Do calls with the same preprocessor; the second
                            // uses the curve returned by the first.
                            DetailCurve detailCurve = TransactionHelper.Do(this.Document, NewTransaction.NecessaryTransaction, (IFailuresPreprocessor)preprocessor, (Func<DetailCurve>)(() => this.Document.Create.NewDetailCurve(this.m_view, c)));
                            TransactionHelper.Do(this.Document, NewTransaction.NecessaryTransaction, (IFailuresPreprocessor)preprocessor, (Action)(() => this.m_view.SetElementOverrides(detailCurve.Id, this.m_view.GetElementOverrides(detailCurve.Id).SetProjectionLineColor(color))));
                            // A curve removed by the TooShort resolution is no longer valid and is
                            // left out of the result.
                            if (detailCurve.IsValid())
                                lstDrawnElements.Add((Element)detailCurve);
                        }
                    }));
                }
            }
            return lstDrawnElements;
        }

        /// <summary>
        /// Applies the scale about the origin, then moves the curve to the insertion point, then
        /// rotates it about a vertical axis through that point. For example, point (1,0,0) ft with
        /// scale 2, insertion 1000 mm (3.2808 ft) and rotation π/2 becomes (2,0), then (5.2808,0),
        /// then (3.2808,2).
        /// </summary>
        private List<Curve> TransformCurves(
          XYZ insertionPoint,
          List<Curve> curves,
          double rotation,
          Color color,
          double scaleFactor,
          List<Element> drawnElements)
        {
            Require.NotNull((object)curves, IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(181336));
            Transform scale = Transform.Identity.ScaleBasisAndOrigin(scaleFactor);
            Transform translation = Transform.CreateTranslation(insertionPoint.FromMmToFeet());
            Transform rotationTransform = Transform.CreateRotationAtPoint(XYZ.BasisZ, rotation, insertionPoint.FromMmToFeet());
            // The order matters. Rotating about the insertion point before the move would swing
            // the curves around a point they are not yet at.
            return curves.Select<Curve, Curve>((Func<Curve, Curve>)(curve => curve.CreateTransformed(scale).CreateTransformed(translation).CreateTransformed(rotationTransform))).ToList<Curve>();
        }

        /// <summary>
        /// Builds the extents of the untransformed curves, scales the corners, and draws four red
        /// lines. It then moves and rotates those elements to match TransformCurves, with each line
        /// in its own transaction.
        /// </summary>
        private void DrawBoundingBoxForDebuggingPurposes(
          XYZ pntInsertion,
          List<Curve> lstCurves,
          double dRotationInRadian,
          double dScaleFactor,
          List<Element> lstDrawnElements)
        {
            XYZ minimum = XYZ.Zero;
            XYZ maximum = XYZ.Zero;
            this.GetGeomExtentsGenericModelFamily(lstCurves, ref minimum, ref maximum);
            XYZ xyz1 = minimum.Multiply(dScaleFactor);
            XYZ xyz2 = maximum.Multiply(dScaleFactor);
            XYZ xyz3 = xyz1;
            // Corners run from min to (minX, maxY), then to max, then to (maxX, minY), forming a
            // rectangle in XY.
            XYZ xyz4 = new XYZ(xyz1.X, xyz2.Y, 0.0);
            XYZ xyz5 = xyz2;
            XYZ xyz6 = new XYZ(xyz2.X, xyz1.Y, 0.0);
            List<GeometryObject> geometryObjectList = new List<GeometryObject>()
      {
        (GeometryObject) Line.CreateBound(xyz3, xyz4),
        (GeometryObject) Line.CreateBound(xyz4, xyz5),
        (GeometryObject) Line.CreateBound(xyz5, xyz6),
        (GeometryObject) Line.CreateBound(xyz6, xyz3)
      };
            Line l = Line.CreateUnbound(pntInsertion.FromMmToFeet(), XYZ.BasisZ);
            using (IPNHGMHPIDLMDBLDDEPOBOELNOLAOBNDKMEA functionality = new IPNHGMHPIDLMDBLDDEPOBOELNOLAOBNDKMEA(IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(181242), IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(181358)))
            {
                foreach (GeometryObject geometryObject in geometryObjectList)
                {
                    functionality.Execute((Action)(() => TransactionHelper.Do(this.Document, NewTransaction.NecessaryTransaction, (Action)(() =>
                    {
                        DetailCurve detailCurve = this.Document.Create.NewDetailCurve(this.m_view, geometryObject as Curve);
                        this.m_view.SetElementOverrides(((Element)detailCurve).Id, this.m_view.GetElementOverrides(((Element)detailCurve).Id).SetProjectionLineColor(new Autodesk.Revit.DB.Color((byte)byte.MaxValue, (byte)0, (byte)0)));
                        // The move vector is the insertion point itself, mirroring the translation
                        // step. The rotation below uses the same vertical axis as TransformCurves.
                        ElementTransformUtils.MoveElement(this.Document, ((Element)detailCurve).Id, pntInsertion.FromMmToFeet());
                        ElementTransformUtils.RotateElement(this.Document, ((Element)detailCurve).Id, l, dRotationInRadian);
                        lstDrawnElements.Add((Element)detailCurve);
                    }))));
                }
            }
        }

        /// <summary>
        /// ptMin and ptMax are both the seed and the result, so the returned box is the union of
        /// the incoming box and the curves. Lines add their endpoints, and arcs add their endpoints
        /// plus interior quarter-turn points. Other curve types add nothing.
        /// </summary>
        public void GetGeomExtentsGenericModelFamily(
          List<Curve> lstCurves,
          ref XYZ ptMin,
          ref XYZ ptMax)
        {
            Require.NotNull((object)lstCurves, IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(181336));
            // The values are copied to locals because C# lambdas cannot capture ref parameters.
            // They are copied back once every curve has been processed.
            XYZ minimum = ptMin;
            XYZ maximum = ptMax;
            Action<XYZ> expand = (Action<XYZ>)(point => this.ExpandExtents(point, ref minimum, ref maximum));
            using (IPNHGMHPIDLMDBLDDEPOBOELNOLAOBNDKMEA functionality = new IPNHGMHPIDLMDBLDDEPOBOELNOLAOBNDKMEA(IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(181242), IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(181432)))
            {
                foreach (Curve item in lstCurves)
                {
                    functionality.Execute((Action)(() =>
                    {
                        if (item is Line)
                        {
                            Line line = (Line)item;
                            this.ExpandExtents(((Curve)line).GetEndPoint(0), ref minimum, ref maximum);
                            this.ExpandExtents(((Curve)line).GetEndPoint(1), ref minimum, ref maximum);
                        }
                        else
                        {
                            if (!(item is Arc))
                                return;
                            Arc arc = (Arc)item;
                            // An unbound arc, which is a full circle, uses −2π to 2π, so every
                            // quarter-turn angle falls inside the range.
                            double startParameter = ((Curve)arc).IsBound ? ((Curve)arc).GetEndParameter(0) : -2.0 * Math.PI;
                            double endParameter = ((Curve)arc).IsBound ? ((Curve)arc).GetEndParameter(1) : 2.0 * Math.PI;
                            // Range(−4, 9) yields −4 through 4; times π/2 these are −2π to 2π in
                            // quarter turns. Only angles strictly between the end parameters are
                            // kept. For an arc from 0 to π, that adds π/2, so three points are
                            // evaluated.
                            IEnumerable<XYZ> points = ((IEnumerable<double>)new List<double>()
                {
                  startParameter,
                  endParameter
                }).Concat<double>(Enumerable.Range(-4, 9).Select<int, double>((Func<int, double>)(index => (double)index * Math.PI / 2.0)).Where<double>((Func<double, bool>)(angle => startParameter < angle && angle < endParameter))).Select<double, XYZ>((Func<double, XYZ>)(parameter => arc.Evaluate(parameter, false)));
                            // The points are fed to the same locals through the expand lambda.
                            SequenceHelpers.ForEach<XYZ>(points, expand);
                        }
                    }));
                }
            }
            ptMin = minimum;
            ptMax = maximum;
        }

        /// <summary>
        /// Widens the box component by component. With min (0,0,0), max (0,0,0) and point (2,−1,0),
        /// the result is min (0,−1,0) and max (2,0,0).
        /// </summary>
        public void ExpandExtents(
          XYZ point,
          ref XYZ minimum,
          ref XYZ maximum)
        {
            minimum = new XYZ(Math.Min(point.X, minimum.X), Math.Min(point.Y, minimum.Y), Math.Min(point.Z, minimum.Z));
            maximum = new XYZ(Math.Max(point.X, maximum.X), Math.Max(point.Y, maximum.Y), Math.Max(point.Z, maximum.Z));
        }

        /// <summary>
        /// The whole grid is built inside a single TransactionHelper.Do call.
        /// </summary>
        public void DrawTestGrid() => TransactionHelper.Do(this.Document, NewTransaction.NecessaryTransaction, new Action(this.DrawTestGridElements));

        private void DrawTestGridElements()
        {
            List<Element> elementList = new List<Element>();
            // Each axis is 400 mm long, with ticks every 10 mm from −200 to 200, giving 41 ticks
            // per axis. Each tick is exactly MINIMUM_REVIT_LENGTH_MM long.
            elementList.Add((Element)this.DrawLine(new XYZ(-200.0, 0.0, 0.0), new XYZ(200.0, 0.0, 0.0)));
            for (int c = -200; c <= 200; c += 10)
                elementList.Add((Element)this.DrawLine(new XYZ((double)c, -0.5 * Constants.MINIMUM_REVIT_LENGTH_MM, 0.0), new XYZ((double)c, 0.5 * Constants.MINIMUM_REVIT_LENGTH_MM, 0.0)));
            elementList.Add((Element)this.DrawLine(new XYZ(0.0, -200.0, 0.0), new XYZ(0.0, 200.0, 0.0)));
            for (int c = -200; c <= 200; c += 10)
                elementList.Add((Element)this.DrawLine(new XYZ(-0.5 * Constants.MINIMUM_REVIT_LENGTH_MM, (double)c, 0.0), new XYZ(0.5 * Constants.MINIMUM_REVIT_LENGTH_MM, (double)c, 0.0)));
            // Looks up the Lines category, then the subcategory whose name matches the looked-up
            // string. If the subcategory or its projection style is missing, the six extra
            // vertical lines are not drawn.
            Autodesk.Revit.DB.Category category = ((Element)this.m_view).Document.Settings.Categories.Cast<Autodesk.Revit.DB.Category>().FirstOrDefault<Autodesk.Revit.DB.Category>((Func<Autodesk.Revit.DB.Category, bool>)(item => item.Is(BuiltInCategory.OST_Lines))).SubCategories.Cast<Autodesk.Revit.DB.Category>().FirstOrDefault<Autodesk.Revit.DB.Category>((Func<Autodesk.Revit.DB.Category, bool>)(item => item.Name.Equals(IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(217380))));
            if (category != null)
            {
                GraphicsStyle graphicsStyle = category.GetGraphicsStyle(GraphicsStyleType.Projection);
                if ((Element)graphicsStyle != (Element)null)
                {
                    DetailLine f = this.DrawLine(new XYZ(21.0, 200.0, 0.0), new XYZ(21.0, -200.0, 0.0));
                    f.LineStyle = (Element)graphicsStyle;
                    elementList.Add((Element)f);
                    DetailLine element = this.DrawLine(new XYZ(33.0, 200.0, 0.0), new XYZ(33.0, -200.0, 0.0));
                    element.LineStyle = (Element)graphicsStyle;
                    elementList.Add((Element)element);
                    DetailLine detailLine1 = this.DrawLine(new XYZ(54.0, 200.0, 0.0), new XYZ(54.0, -200.0, 0.0));
                    detailLine1.LineStyle = (Element)graphicsStyle;
                    elementList.Add((Element)detailLine1);
                    DetailLine detailLine2 = this.DrawLine(new XYZ(66.0, 200.0, 0.0), new XYZ(66.0, -200.0, 0.0));
                    detailLine2.LineStyle = (Element)graphicsStyle;
                    elementList.Add((Element)detailLine2);
                    DetailLine detailLine3 = this.DrawLine(new XYZ(78.0, 200.0, 0.0), new XYZ(78.0, -200.0, 0.0));
                    detailLine3.LineStyle = (Element)graphicsStyle;
                    elementList.Add((Element)detailLine3);
                    DetailLine detailLine4 = this.DrawLine(new XYZ(90.0, 200.0, 0.0), new XYZ(90.0, -200.0, 0.0));
                    detailLine4.LineStyle = (Element)graphicsStyle;
                    elementList.Add((Element)detailLine4);
                }
            }
            this.Document.Regenerate();
            // Null entries, such as a DrawLine result that was not a DetailLine, are dropped
            // before their ids are collected.
            ElementId[] array = elementList.Where<Element>((Func<Element, bool>)(item => item != null)).Select<Element, ElementId>((Func<Element, ElementId>)(item => item.Id)).ToArray<ElementId>();
            // Family documents build groups through FamilyCreate, and project documents through
            // Create.
            if (this.Document.IsFamilyDocument)
            {
                this.Document.FamilyCreate.NewGroup((ICollection<ElementId>)array);
            }
            else
            {
                this.Document.Create.NewGroup((ICollection<ElementId>)array);
            }
        }
    }
}
