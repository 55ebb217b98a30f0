/*
 * Collects Revit element ids for selection commands, either from values stored in SettingsManager
 * and the platform IO or from points the user picks. Point strings of the form (x,y,z) are parsed
 * into XYZ values and paired into a BoundingBoxXYZ, which a translation can shift. Family
 * instances, MEP curves and viewports in a chosen view are kept when both corners of their view
 * bounding box fall inside that box. GetTranslationSelections runs this twice, once unshifted and
 * once shifted, to produce two matching sets.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Melvemex.MiriNor.Shared.BL.Declarations;
using Melvemex.MiriNor.Shared.BL.Drawing;
using Melvemex.MiriNor.Shared.BL.MultiPlatformSystem;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.MiriNor.Shared.Revit.BL.Geometry;
using DorriZo.Common;
using PipelineMoving;

namespace DorriZo.Helpers
{
    public abstract class SelectionHelperBase
    {

        #region Protected properties related to selections
        /// <summary>
        /// These are the settings keys read through SettingsManager; they are readonly, so derived
        /// classes cannot reassign them after base construction.
        /// </summary>
        protected readonly string StartPointKey;
        protected readonly string EndPointKey;
        protected readonly string SelectionTypeKey;
        protected readonly string TranslationKey;
        protected readonly string ReferenceViewIdsKey;
        protected readonly string SelectionSet1ViewKey;
        protected readonly string SelectionSet2ViewKey;
        #endregion

        protected SelectionHelperBase()
        {
            StartPointKey = "";
            EndPointKey = "";
            SelectionTypeKey = "";
            TranslationKey = "";
            ReferenceViewIdsKey = "";
            SelectionSet1ViewKey = "";
            SelectionSet2ViewKey = "";
        }

        public ElementId GetStoredElementId()
        {
            IPlatformIO platformIO = new PlatformLogic().GetPlatformIO();
            Guard.NotNull(platformIO, "Selecting first group element");

            int idInt = -1;
            // Guard.True is given whether GetInt reported OK, and the integer read becomes the
            // returned ElementId.
            Guard.True(platformIO.GetInt("", out idInt) == EPlatformStatus.OK);
            ElementId id = new ElementId(idInt);

            return id;
        }

        /// <summary>
        /// Let the user select a point from the current active view
        /// </summary>
        public XYZ SelectPoint()
        {
            XYZ point = null;
            IPlatformIO platformIO = new PlatformLogic().GetPlatformIO();
            // Without a platform IO the method returns null rather than throwing.
            if (platformIO != null)
            {
                IPoint p = null;
                Guard.True(platformIO.GetPoint(null, "", out p) == EPlatformStatus.OK);
                point = GeometryConverter.ToXYZ(p);
            }
            return point;
        }

        /// <summary>
        /// In the case of there is an existing point saved
        /// in the platform IO, then use the elementId to
        /// get the element and get point
        /// </summary>
        /// <param name="element"></param>
        public XYZ GetStoredElementAndPoint(Autodesk.Revit.DB.Document doc, out Element element)
        {
            element = null;
            XYZ point = null;
            IPlatformIO platformIO = new PlatformLogic().GetPlatformIO();
            if (platformIO != null)
            {
                int id = -1;
                Guard.True(platformIO.GetInt("", out id) == EPlatformStatus.OK);
                // doc.GetElement yields null when no element has that id, so callers must check
                // element as well as the returned point.
                element = doc.GetElement(new ElementId(id));

                IPoint p = null;
                Guard.True(platformIO.GetPoint(null, "", out p) == EPlatformStatus.OK);
                point = GeometryConverter.ToXYZ(p);
            }
            return point;
        }

        /// <summary>
        /// Makes the same reads as GetStoredElementAndPoint but ignores the returned statuses: a
        /// failed point read leaves the result null instead of tripping a guard, and the element
        /// comes from whatever integer GetInt wrote.
        /// </summary>
        public XYZ TryGetStoredElementAndPoint(Autodesk.Revit.DB.Document doc, out Element element)
        {
            element = null;
            XYZ point = null;
            IPlatformIO platformIO = new PlatformLogic().GetPlatformIO();
            if (platformIO != null)
            {
                int iId = -1;
                platformIO.GetInt("", out iId);
                element = doc.GetElement(new ElementId(iId));

                IPoint p = null;
                platformIO.GetPoint(null, "", out p);
                if (p != null)
                {
                    point = GeometryConverter.ToXYZ(p);
                }
            }
            return point;
        }

        public ICollection<ElementId> GetSelectedElementIds(Autodesk.Revit.UI.UIApplication application, ISelectionFilter filter)
        {
            string typeName = SettingsManager.Instance().GetValue(SelectionTypeKey);
            return GetSelectedElementIds(typeName, application, filter);
        }

        /// <summary>
        /// The source is chosen by typeName: "Group" uses the stored start and end points as a box,
        /// "ReferenceView" parses a stored id list, and any other value takes every matching
        /// element of the active view. The filter applies in the first and last cases but not to
        /// reference-view ids.
        /// </summary>
        protected ICollection<ElementId> GetSelectedElementIds(string typeName, Autodesk.Revit.UI.UIApplication application, ISelectionFilter filter)
        {
            ICollection<ElementId> elementIds = null;
            if (typeName == "Group")
            {
                string startPoint = SettingsManager.Instance().GetValue(StartPointKey);
                string endPoint = SettingsManager.Instance().GetValue(EndPointKey);
                elementIds = GetElementIdsInBoundingBox(application, filter, startPoint, endPoint, null, null);
            }
            else if (typeName == "ReferenceView")
            {
                elementIds = new List<ElementId>();
                string ids = SettingsManager.Instance().GetValue(ReferenceViewIdsKey);
                if (ids.Length > 0)
                {
                    // The list is comma separated, so "12,34" gives ElementIds 12 and 34; an empty
                    // piece, such as one after a trailing comma, makes int.Parse throw.
                    var elementIdStrings = ids.Split(',');
                    foreach (string elementIdString in elementIdStrings)
                    {
                        int idInt = int.Parse(elementIdString);
                        elementIds.Add(new ElementId(idInt));
                    }
                }
            }
            else
            {
                IList<Element> elements = GetViewElements(application);
                elementIds = new List<ElementId>();
                foreach (var element in elements)
                {
                    if (filter == null || filter.AllowElement(element))
                    {
                        elementIds.Add(element.Id);
                    }
                }
            }
            return elementIds;
        }

        /// <summary>
        /// Builds two id sets from one box: collection1 in the view named by the
        /// SelectionSet1ViewKey setting, and collection2 with the box shifted by translation in the
        /// view named by the SelectionSet2ViewKey setting. When stored values are off, the corners
        /// come from two picks and the translation from the TranslationForm dialog.
        /// </summary>
        public void GetTranslationSelections(Autodesk.Revit.UI.UIApplication application,
            ISelectionFilter filter,
            out ICollection<ElementId> collection1,
            out ICollection<ElementId> collection2,
            out string translation)
        {
            string translationCheckBoxKey = null;
            string selectionSet2CheckBoxKey = null;
            string selectionSet1BoundingBoxKey = null;
            string selectionSet2BoundingBoxKey = null;
            translation = null;
            if (SettingsManager.Instance().UseStoredValues())
            {
                translationCheckBoxKey = SettingsManager.Instance().GetValue(SelectionSet1ViewKey);
                selectionSet2CheckBoxKey = SettingsManager.Instance().GetValue(SelectionSet2ViewKey);
                selectionSet1BoundingBoxKey = SettingsManager.Instance().GetValue(StartPointKey);
                selectionSet2BoundingBoxKey = SettingsManager.Instance().GetValue(EndPointKey);
                translation = SettingsManager.Instance().GetValue(TranslationKey);
            }
            else
            {
                // get the starting point which at least covers all the elements to be translated
                try
                {
                    // Picked points are scaled by FeetToMM(1), the same factor later applied to
                    // element bounding boxes, so both are compared in one unit. A cancelled pick
                    // leaves the corner string null, and the later conversion then throws.
                    var start = application.ActiveUIDocument.Selection.PickPoint("Pick start point for translation").Multiply(Melvemex.MiriNor.Shared.Revit.BL.Platform.Math.FeetToMM(1));
                    // Z is fixed at -5000 here and at 10000 for the end point, so the box's
                    // vertical extent does not depend on the picked elevation.
                    start = new XYZ(start.X, start.Y, -5000);
                    selectionSet1BoundingBoxKey = XYZstringHelper.xyzToString(start);
                }
                catch (Autodesk.Revit.Exceptions.OperationCanceledException)
                {
                }

                // get the ending point which is still within the selectionSet2
                try
                {
                    var end = application.ActiveUIDocument.Selection.PickPoint("Pick end point for translation").Multiply(Melvemex.MiriNor.Shared.Revit.BL.Platform.Math.FeetToMM(1));
                    end = new XYZ(end.X, end.Y, 10000);
                    selectionSet2BoundingBoxKey = XYZstringHelper.xyzToString(end);
                }
                catch (Autodesk.Revit.Exceptions.OperationCanceledException)
                {
                }

                var translationForm = new TranslationForm();
                // If the dialog is not confirmed, translation stays null and collection2 uses the
                // same unshifted box as collection1.
                if (translationForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    translation = translationForm.Translation;
                }
            }

            collection1 = GetElementIdsInBoundingBox(application, filter, selectionSet1BoundingBoxKey, selectionSet2BoundingBoxKey, null, translationCheckBoxKey);
            collection2 = GetElementIdsInBoundingBox(application, filter, selectionSet1BoundingBoxKey, selectionSet2BoundingBoxKey, translation, selectionSet2CheckBoxKey);
        }

        private IList<Element> GetViewElements(Autodesk.Revit.UI.UIApplication app, ElementId viewId = null)
        {
            Autodesk.Revit.DB.Document doc = app.ActiveUIDocument.Document;
            // Collects in the given view, or in the document's active view when viewId is null,
            // and keeps only family instances, MEP curves and viewports through an OR of class
            // filters.
            FilteredElementCollector collector = new FilteredElementCollector(doc, viewId != null ? viewId : doc.ActiveView.Id);
            List<ElementFilter> lstFilter = new List<ElementFilter>();
            lstFilter.Add(new ElementClassFilter(typeof(FamilyInstance)));
            lstFilter.Add(new ElementClassFilter(typeof(MEPCurve)));
            lstFilter.Add(new ElementClassFilter(typeof(Viewport)));
            LogicalOrFilter classSymbolFilter = new LogicalOrFilter(lstFilter);
            return collector.WherePasses(classSymbolFilter).ToElements();
        }

        public ICollection<ElementId> GetElementIdsInBoundingBox(Autodesk.Revit.UI.UIApplication app,
            ISelectionFilter filter,
            string startBoundingBox,
            string endBoundingBox,
            string translation,
            string checkBoxKey = null)
        {
            Autodesk.Revit.DB.View activeView = app.ActiveUIDocument.ActiveView;
            IList<Element> elements;
            Autodesk.Revit.DB.BoundingBoxXYZ box;
            List<ElementId> elementIds;
            // A non-blank checkBoxKey is treated as a view name and matched without regard to
            // case; if no view has that name, the active view is kept.
            if (!string.IsNullOrWhiteSpace(checkBoxKey))
            {
                var view = app.ActiveUIDocument.Document.GetElementsOfType(typeof(Autodesk.Revit.DB.View)).Cast<Autodesk.Revit.DB.View>().FirstOrDefault(item =>
                           String.Compare(item.Name, checkBoxKey, true) == 0);

                if (view != null)
                {
                    activeView = view;
                }
            }

            elements = GetViewElements(app, activeView?.Id);

            box = FromXYZStringsToBoundingBoxXYZ(startBoundingBox, endBoundingBox, translation);

            elementIds = new List<ElementId>();
            foreach (Autodesk.Revit.DB.Element element in elements)
            {
                // Elements with no bounding box in this view are skipped.
                var bb = element.get_BoundingBox(activeView);
                if (bb != null)
                {
                    bb.Min = bb.Min.Multiply(Melvemex.MiriNor.Shared.Revit.BL.Platform.Math.FeetToMM(1));
                    bb.Max = bb.Max.Multiply(Melvemex.MiriNor.Shared.Revit.BL.Platform.Math.FeetToMM(1));
                    // Both corners must pass box.Contains, so an element that lies only partly
                    // inside the box is left out.
                    if (box.Contains(bb.Min) && box.Contains(bb.Max) && (filter == null || filter.AllowElement(element)))
                    {
                        elementIds.Add(element.Id);
                    }
                }
            }

            return elementIds;
        }

        /// <summary>
        /// Handles XYZ strings from GUI translation settings. Separators are "(", "," and ")"
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public XYZ ConvertXYZStringToXYZ(string source)
        {
            try
            {
                // Splitting "(1.5,2,3)" on these characters gives "", "1.5", "2", "3", "", hence
                // indices 1 to 3. Invariant culture means the decimal separator is a dot.
                string[] parsed = source.Split(new char[] { '(', ',', ')' });
                XYZ result = new XYZ(Convert.ToDouble(parsed[1], CultureInfo.InvariantCulture), Convert.ToDouble(parsed[2], CultureInfo.InvariantCulture), Convert.ToDouble(parsed[3], CultureInfo.InvariantCulture));
                return result;
            }
            catch
            {
                // Any failure, including a null source, too few parts or a non-numeric part, is
                // replaced by this one exception, without the original as inner exception.
                throw new Exception("Value cannot be converted to a 3d point.");
            }
        }

        /// <summary>
        /// Reads the stored start and end point strings and builds the box without translation.
        /// </summary>
        public BoundingBoxXYZ FromXYZStringsToBoundingBoxXYZ()
        {
            string start = SettingsManager.Instance().GetValue(StartPointKey);
            string end = SettingsManager.Instance().GetValue(EndPointKey);
            return FromXYZStringsToBoundingBoxXYZ(start, end, null);
        }

        /// <summary>
        /// start becomes Min and end becomes Max as given, without reordering, and a translation
        /// moves both. For example, start (0,0,-5000), end (1000,500,10000) and translation
        /// (200,0,0) give Min (200,0,-5000) and Max (1200,500,10000).
        /// </summary>
        public BoundingBoxXYZ FromXYZStringsToBoundingBoxXYZ(string start, string end, string translation)
        {
            XYZ x = ConvertXYZStringToXYZ(start);
            XYZ y = ConvertXYZStringToXYZ(end);
            if (translation != null)
            {
                XYZ trans = ConvertXYZStringToXYZ(translation);
                x = x.Add(trans);
                y = y.Add(trans);
            }

            var box = new Autodesk.Revit.DB.BoundingBoxXYZ();
            box.Min = x;
            box.Max = y;

            return box;
        }

        /// <summary>
        /// Get the XYZ from the string got from persistent settings.
        /// </summary>
        public XYZ GetXYZFromSetting(string boxKey)
        {
            // A missing or malformed setting surfaces as the conversion exception from
            // ConvertXYZStringToXYZ.
            string value = SettingsManager.Instance().GetValue(boxKey);
            return ConvertXYZStringToXYZ(value);
        }
    }
}
