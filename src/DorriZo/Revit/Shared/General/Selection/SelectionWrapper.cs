using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.Exceptions;
using Melvemex.MiriNor.Shared.Revit.BL.FamilySystem;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.Shared.General.Exceptions;
using Autodesk.Revit.UI;
using Exception = System.Exception;

namespace DorriZo.Revit.Shared.General.Selection
{
    public class SelectionWrapper
    {
        private readonly UIDocument uiDocument;
        private bool checkUpgrade;

        /// <summary>
        /// The document must not be null; a null document fails at once with a parameter exception.
        /// When checkUpgrade is true, every read or pick that returns family instances or
        /// references also passes them to the upgrade check.
        /// </summary>
        public SelectionWrapper(UIDocument document, bool checkUpgrade = true)
        {
            if (document == default) throw new EStabiParameterException("document", 1386738320291);

            uiDocument = document;
            this.checkUpgrade = checkUpgrade;
        }
        
        #region Properties

        /// <summary>
        /// Gets or sets a collection of objects in the active view which are selected.
        /// </summary>
        public ICollection<Element> Elements
        {
            // Ids are resolved without filtering, so an id that resolves to no element yields a
            // null entry in the list. An empty selection gives an empty list, never null.
            get
            {
                var eles = uiDocument.Selection.GetElementIds().Select(e=>uiDocument.Document.GetElement(e)).ToList();
                foreach (var e1 in eles)
                {
                    // Only family instances are checked, and only when upgrade checks are enabled
                    // for this wrapper.
                    if (e1 is FamilyInstance fi&&checkUpgrade)
                    {
                        ConversionManager.Instance.IsUpgradeNeeded(fi);
                    }
                }
                return eles;
            }
            // Assigning null clears the selection, because an empty id list is passed.
            set
            {
                var selectedIds = new List<ElementId>();
                if (value != null)
                    selectedIds = value.Select(item => item.Id).ToList();

                uiDocument.Selection.SetElementIds(selectedIds);
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Gets a collection of element ids representing the elements which are selected.
        /// </summary>
        /// <returns>
        /// Returns a collection of element ids.
        /// </returns>
        public ICollection<ElementId> GetElementIds()
        {
            // The ids are returned as Revit gives them. Unlike GetElements, invalid ids are not
            // filtered out here.
            var ids = uiDocument.Selection.GetElementIds();
            if (checkUpgrade)
            {
                ConversionManager.Instance.IsUpgradeNeeded(uiDocument.Document, ids);
            }

            return ids;
        }

        /// <summary>
        /// Unlike the Elements getter, this returns null rather than an empty list when nothing
        /// usable is selected. Null or invalid ids and ids with no element are skipped.
        /// </summary>
        public IList<Element> GetElements()
        {
            IList<Element> eles = new List<Element>();
            var ids = uiDocument.Selection.GetElementIds();
            foreach (var id in ids)
            {
                if (id.IsNullOrInvalid())
                {
                    continue;
                }

                var e = uiDocument.Document.GetElement(id);
                // A selection made up of a single view is treated as no element selection, so the
                // method returns null. A view alongside other ids is kept like any other element.
                if (e is View&&ids.Count==1)
                {
                    break;
                }
                if (e != null)
                {
                    eles.Add(e);
                    if (e is FamilyInstance efi&&checkUpgrade)
                    {
                        ConversionManager.Instance.IsUpgradeNeeded(efi);
                    }
                }
            }
            // Callers must check for null here, not for an empty list.
            if (eles.Count == 0)
            {
                eles=null;
            }
            return eles;
        }

        /// <summary>
        /// Causes the user to interactively select a linear bounding box in the active view.
        /// </summary>
        /// <param name="pickBoxStyle">
        /// Gets a value indicating whether to enclose or overlap the elements to be selected.
        /// </param>
        /// <returns>Returns a PickedBox object.</returns>
        public PickedBox PickBox(PickBoxStyle pickBoxStyle)
        {
            return InvokeSelection(() => uiDocument.Selection.PickBox(pickBoxStyle));
        }

        /// <summary>
        /// Causes the user to interactively select a linear bounding box in the active view.
        /// </summary>
        /// <param name="pickBoxStyle">
        /// Gets a value indicating whether to enclose or overlap the elements to be selected.
        /// </param>
        /// <param name="statusPrompt">The status prompt that appears when picking point.</param>
        /// <returns>Returns a PickedBox object.</returns>
        public PickedBox PickBox(PickBoxStyle pickBoxStyle, string statusPrompt)
        {
            return InvokeSelection(() => uiDocument.Selection.PickBox(pickBoxStyle, statusPrompt));
        }

        /// <summary>
        /// Prompts the user to select a set of elements by rectangle in the active view.
        /// </summary>
        /// <returns>
        /// Returns a collection of selected elements. 
        /// The elements will be returned in the order in which they were selected.
        /// </returns>
        public IList<Element> PickElementsByRectangle()
        {
            var eles = InvokeSelection(()=>uiDocument.Selection.PickElementsByRectangle());
            if (checkUpgrade)
            {
                ConversionManager.Instance.IsUpgradeNeeded(eles);
            }
            return eles;
        }

        /// <summary>
        /// Prompts the user to select a set of elements by rectangle in the active view.
        /// </summary>
        /// <param name="filter">The class that implements AllowElements and AllowReference.</param>
        /// <returns>
        /// Returns a collection of selected elements. 
        /// The elements will be returned in the order in which they were selected.
        /// </returns>
        public IList<Element> PickElementsByRectangle(ISelectionFilter filter)
        {
            var eles = InvokeSelection(()=>uiDocument.Selection.PickElementsByRectangle(filter));
            if (checkUpgrade)
            {
                ConversionManager.Instance.IsUpgradeNeeded(eles);
            }
            return eles;
        }

        /// <summary>
        /// Prompts the user to select a set of elements by rectangle in the active view.
        /// </summary>
        /// <param name="statusPrompt">The status prompt that appears when picking points.</param>
        /// <returns>
        /// Returns a collection of selected elements. 
        /// The elements will be returned in the order in which they were selected.
        /// </returns>
        public IList<Element> PickElementsByRectangle(string statusPrompt)
        {
            var eles = InvokeSelection(()=>uiDocument.Selection.PickElementsByRectangle(statusPrompt));
            if (checkUpgrade)
            {
                ConversionManager.Instance.IsUpgradeNeeded(eles);
            }
            return eles;
        }

        /// <summary>
        /// Prompts the user to select a set of elements by rectangle in the active view
        /// and returns the ids of the selected elements.
        /// </summary>
        /// <param name="statusPrompt">The status prompt that appears when picking points.</param>
        /// <returns>Returns a list of element ids of the selected elements.</returns>
        public IList<ElementId> PickElementIdsByRectangle(string statusPrompt)
        {
            // This goes through PickElementsByRectangle, so the upgrade check runs here too when
            // enabled.
            return PickElementsByRectangle(statusPrompt).Cast<Element>().Select(e => e.Id).ToList();
        }

        /// <summary>
        /// Prompts the user to select a set of elements by rectangle in the active view.
        /// </summary>
        /// <param name="filter">
        /// The class that implements AllowElements and AllowReference.
        /// </param>
        /// <param name="statusPrompt">The status prompt that appears when picking points.</param>
        /// <returns>
        /// Returns a collection of selected elements. 
        /// The elements will be returned in the order in which they were selected.
        /// </returns>
        public IList<Element> PickElementsByRectangle(ISelectionFilter filter, string statusPrompt)
        {
            var eles = InvokeSelection(()=>uiDocument.Selection.PickElementsByRectangle(filter, statusPrompt));
            if (checkUpgrade)
            {
                ConversionManager.Instance.IsUpgradeNeeded(eles);
            }
            return eles;
        }

        /// <summary>
        /// Prompts the user to select an element in the active view.
        /// </summary>
        /// <param name="selectionType">
        /// Specifies whether an element, face or edge should be picked.
        /// </param>
        /// <returns>A selected reference.</returns>
        public Reference PickObject(ObjectType selectionType)
        {
            // The upgrade check runs after the pick returns. A cancelled pick propagates before
            // the check is reached.
            var r = InvokeSelection(()=>uiDocument.Selection.PickObject(selectionType));
            if (checkUpgrade)
            {
                ConversionManager.Instance.IsUpgradeNeeded(uiDocument.Document, r);
            }
            return r;
        }

        /// <summary>
        /// Prompts the user to select an element in the active view.
        /// </summary>
        /// <param name="selectionType">
        /// Specifies whether an element, face, or edge should be picked.
        /// </param>
        /// <param name="filter">
        /// The class that implements AllowElements and 
        /// AllowReference.
        /// </param>
        /// <returns>A selected reference.</returns>
        public Reference PickObject(ObjectType selectionType, ISelectionFilter filter)
        {
            var r = InvokeSelection(()=>uiDocument.Selection.PickObject(selectionType, filter));
            if (checkUpgrade)
            {
                ConversionManager.Instance.IsUpgradeNeeded(uiDocument.Document, r);
            }
            return r;
        }

        /// <summary>
        /// Prompts the user to select an element in the active view.
        /// </summary>
        /// <param name="selectionType">
        /// Specifies whether an element, face, or edge should be picked.
        /// </param>
        /// <param name="statusPrompt">The status prompt that appears when picking point.</param>
        /// <returns>A selected reference.</returns>
        public Reference PickObject(ObjectType selectionType, string statusPrompt)
        {
            var r = InvokeSelection(()=>uiDocument.Selection.PickObject(selectionType, statusPrompt));
            if (checkUpgrade)
            {
                ConversionManager.Instance.IsUpgradeNeeded(uiDocument.Document, r);
            }
            return r;
        }

        /// <summary>
        /// Prompts the user to select an element in the active view.
        /// </summary>
        /// <param name="selectionType">
        /// Specifies whether an element, face, or edge should be picked.
        /// </param>
        /// <param name="filter">
        /// The class that implements AllowElements and AllowReference.
        /// </param>
        /// <param name="statusPrompt">The status prompt that appears when picking point.</param>
        /// <returns>A selected reference.</returns>
        public Reference PickObject(ObjectType selectionType, ISelectionFilter filter, string statusPrompt)
        {
            var r = InvokeSelection(()=>uiDocument.Selection.PickObject(selectionType, filter, statusPrompt));
            if (checkUpgrade)
            {
                ConversionManager.Instance.IsUpgradeNeeded(uiDocument.Document, r);
            }
            return r;
        }

        /// <summary>
        /// Prompts the user to select a number of objects.
        /// </summary>
        /// <param name="selectionType">
        /// Specifies whether an element, face, or edge should be picked.
        /// </param>
        /// <returns>A collection of selected references.</returns>
        public IList<Reference> PickObjects(ObjectType selectionType)
        {
            // All picked references are checked together, against the document of this wrapper.
            var r = InvokeSelection(()=>uiDocument.Selection.PickObjects(selectionType));
            if (checkUpgrade)
            {
                ConversionManager.Instance.IsUpgradeNeeded(uiDocument.Document, r);
            }
            return r;
        }

        /// <summary>
        /// Prompts the user to select a number of objects.
        /// </summary>
        /// <param name="selectionType">
        /// Specifies whether an element, face, or edge should be picked.
        /// </param>
        /// <param name="filter">
        /// The class that implements AllowElements and AllowReference.
        /// </param>
        /// <returns>A collection of selected references.</returns>
        public IList<Reference> PickObjects(ObjectType selectionType, ISelectionFilter filter)
        {
            var r = InvokeSelection(()=>uiDocument.Selection.PickObjects(selectionType, filter));
            if (checkUpgrade)
            {
                ConversionManager.Instance.IsUpgradeNeeded(uiDocument.Document, r);
            }
            return r;
        }

        /// <summary>
        /// Prompts the user to select a number of objects.
        /// </summary>
        /// <param name="selectionType">
        /// Specifies whether an element, face, or edge should be picked.
        /// </param>
        /// <param name="statusPrompt">
        /// The status prompt that appears when picking point.
        /// </param>
        /// <returns>A collection of selected references.</returns>
        public IList<Reference> PickObjects(ObjectType selectionType, string statusPrompt)
        {
            var r = InvokeSelection(()=>uiDocument.Selection.PickObjects(selectionType, statusPrompt));
            if (checkUpgrade)
            {
                ConversionManager.Instance.IsUpgradeNeeded(uiDocument.Document, r);
            }
            return r;
        }

        /// <summary>
        /// Prompts the user to select a number of objects.
        /// </summary>
        /// <param name="selectionType">
        /// Specifies whether an element, face, or edge should be picked.
        /// </param>
        /// <param name="filter">
        /// The class that implements AllowElements and AllowReference.
        /// </param>
        /// <param name="statusPrompt">
        /// The status prompt that appears when picking point.
        /// </param>
        /// <returns>A collection of selected references.</returns>
        public IList<Reference> PickObjects(ObjectType selectionType, ISelectionFilter filter, string statusPrompt)
        {
            var r = InvokeSelection(()=>uiDocument.Selection.PickObjects(selectionType, filter, statusPrompt));
            if (checkUpgrade)
            {
                ConversionManager.Instance.IsUpgradeNeeded(uiDocument.Document, r);
            }
            return r;
        }

        /// <summary>
        /// Prompts the user to select a number of objects.
        /// </summary>
        /// <param name="selectionType">
        /// Specifies whether an element, face, or edge should be picked.
        /// </param>
        /// <param name="filter">
        /// The class that implements AllowElements and AllowReference.
        /// </param>
        /// <param name="statusPrompt">
        /// The status prompt that appears when picking point.
        /// </param>
        /// <param name="initialSelection">
        /// A set of references corresponding to pre-selected element.
        /// </param>
        /// <returns>A collection of selected references.</returns>
        public IList<Reference> PickObjects(ObjectType selectionType, ISelectionFilter filter,
            string statusPrompt, IList<Reference> initialSelection)
        {
            var r = InvokeSelection(()=>uiDocument.Selection.PickObjects(selectionType, filter, statusPrompt, initialSelection));
            if (checkUpgrade)
            {
                ConversionManager.Instance.IsUpgradeNeeded(uiDocument.Document, r);
            }
            return r;
        }

        /// <summary>
        /// Causes the user to interactively select one point in the current 
        /// document model. 
        /// </summary>
        /// <returns>Returns the selected point.</returns>
        public XYZ PickPoint()
        {
            return InvokeSelection(()=>uiDocument.Selection.PickPoint());
        }

        /// <summary>
        /// Point picks return raw coordinates and run no upgrade check, since no element is
        /// involved.
        /// </summary>
        public XYZ PickPoint(ObjectSnapTypes snaps)
        {
            
            return InvokeSelection(()=>uiDocument.Selection.PickPoint(snaps));
        }

        public XYZ PickPoint(String statusPrompt)
        {
            return InvokeSelection((()=>uiDocument.Selection.PickPoint(statusPrompt)));
        }

        public XYZ PickPoint(ObjectSnapTypes snaps, string statusPrompt)
        {
            
            return InvokeSelection(()=>uiDocument.Selection.PickPoint(snaps, statusPrompt));
        }


        /// <summary>
        /// Returns the point on the line of the HVAC Duct or Conduit, which is not snapped. 
        /// </summary>
        public XYZ PickPointOnDuctConduitNoSnap(ISelectionFilter filter, out Element selectedElement)
        {
            XYZ pickPoint = null;
            selectedElement = null;
            
            try
            {
                Reference r = null;
                // A null filter falls back to the unfiltered PickObject overload, so any element
                // can be picked. Non-MEPCurve picks are then rejected by the type test below.
                if (filter != null)
                {
                    r = InvokeSelection(
                        () => { return uiDocument.Selection.PickObject(ObjectType.PointOnElement, filter); });
                }
                else
                {
                    r = InvokeSelection(
                        () => { return uiDocument.Selection.PickObject(ObjectType.PointOnElement); });
                }

                if (checkUpgrade)
                {
                    ConversionManager.Instance.IsUpgradeNeeded(uiDocument.Document, r);
                }
                // This is assigned before the type test, so a non-MEPCurve pick still comes back
                // through selectedElement together with a null point.
                selectedElement = uiDocument.Document.GetElement(r);
                //设计为只接受风管和水管
                if (!(selectedElement is MEPCurve mepCurve))
                {
                    return null;
                }

                // The projection goes onto the location curve, so the point lies on the centreline
                // rather than on the surface the user clicked.
                var loc = mepCurve.Location as LocationCurve;
                pickPoint = r.GlobalPoint;
                var result = loc.Curve.Project(pickPoint);
                if (result != null)
                {
                    pickPoint = result.XYZPoint;
                }
                //else 保持不变
            }
            catch
            {
                // ignored
            }


            return pickPoint;
        }
        /// <summary>
        /// Same as the overload above, but shows a status prompt while picking.
        /// </summary>
        public XYZ PickPointOnDuctConduitNoSnap(ISelectionFilter filter, string statusPrompt, out Element selectedElement)
        {
            XYZ pickPoint = null;
            selectedElement = null;
            // The catch below swallows every exception. A cancelled pick, a wrapped selection
            // error or a failing upgrade check all make the method return null. In those cases
            // selectedElement keeps whatever value it had reached, which may be null or the picked
            // element.
            try
            {
                Reference r = null;
                if (filter != null)
                {
                    r = InvokeSelection(()=> uiDocument.Selection.PickObject(ObjectType.PointOnElement, filter, statusPrompt));
                }
                else
                {
                    r = InvokeSelection((()=> uiDocument.Selection.PickObject(ObjectType.PointOnElement, statusPrompt)));
                }

                if (checkUpgrade)
                {
                    ConversionManager.Instance.IsUpgradeNeeded(uiDocument.Document, r);
                }
                // This is assigned before the type test. If the pick lands on something that is
                // not an MEPCurve, the caller still gets that element back together with a null
                // point.
                selectedElement = uiDocument.Document.GetElement(r);
                //设计为只接受风管和水管
                if (!(selectedElement is MEPCurve mepCurve))
                {
                    return null;
                }

                // The point picked on the element's surface is projected onto the curve's location
                // line. This gives a point on the centreline, independent of any snapping. If
                // Project returns null, the raw GlobalPoint is returned instead.
                var loc = mepCurve.Location as LocationCurve;
                pickPoint = r.GlobalPoint;
                var result = loc.Curve.Project(pickPoint);
                if (result != null)
                {
                    pickPoint = result.XYZPoint;
                }
                //else 保持不变
            }
            catch
            {
                // ignored
            }


            return pickPoint;
        }
        #endregion

        /// <summary>
        /// Every picking call goes through here. Revit's InvalidOperationException is rethrown as
        /// the product's own exception with a fixed code. Any other exception, including the one
        /// raised when the user cancels a pick, is not caught here and reaches the caller
        /// unchanged.
        /// </summary>
        private T InvokeSelection<T>(Func<T> selectionCall)
        {
            try
            {
                return selectionCall();
            }
            catch (Autodesk.Revit.Exceptions.InvalidOperationException)
            {
                throw new EStabiException(1396900566);
            }
        }
    }
}
