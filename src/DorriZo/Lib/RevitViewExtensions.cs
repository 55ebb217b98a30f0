/*
 * Extension methods on Revit views that read a view's sketch plane and primary view, classify 2D
 * views, and change category line colors and visibility. Some methods learn about a view by
 * changing it and watching the result. GetCropBoxElement toggles crop-box visibility inside a
 * transaction group that is always rolled back, then compares the visible elements before and
 * after. GetHidingCategories hides categories one at a time on the view template and checks
 * whether a given element disappears; it first calls SetHiddenCategories to show every category.
 * Model changes go through TransactionHelper.Do, using a NewTransaction mode from the caller or
 * fixed to New.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
 
using DorriZo.Diagnostics;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using ErrorCollector = EsdProperties.ExceptionCollector;
using RevitElementExtensions = Melvemex.MiriNor.Shared.Revit.Extensions.ElementExtensions;
 
namespace DorriZo.Lib 
{
    public static class RevitViewExtensions
    {
        /// <summary>
        /// Built-in parameter ids written as raw negative integers cast to the enum; the methods
        /// below read them through get_Parameter and the template-parameter lookup.
        /// </summary>
        private const Autodesk.Revit.DB.BuiltInParameter SketchPlaneParameter = (Autodesk.Revit.DB.BuiltInParameter)(-1005147);
        private const Autodesk.Revit.DB.BuiltInParameter ObjectCategoriesParameter = (Autodesk.Revit.DB.BuiltInParameter)(-1006961);
        private const Autodesk.Revit.DB.BuiltInParameter ObjectCategoriesWithoutImportsParameter = (Autodesk.Revit.DB.BuiltInParameter)(-1006962);

        public static Autodesk.Revit.DB.Parameter GetSketchPlaneParameter(this Autodesk.Revit.DB.View view)
        {
// get_Parameter gives null when the view lacks this parameter, and HasSketchPlaneParameter and
// GetSketchPlaneId rely on that null.
return view.get_Parameter(SketchPlaneParameter);
        }
        public static bool HasSketchPlaneParameter(this Autodesk.Revit.DB.View view)
        {
return view.GetSketchPlaneParameter() != null;
        }
        public static Autodesk.Revit.DB.ElementId GetSketchPlaneId(this Autodesk.Revit.DB.View view)
        {
// Starts as InvalidElementId, so a view without the parameter yields an invalid id instead of
// null; GetSketchPlane checks for this.
Autodesk.Revit.DB.ElementId sketchPlaneId = Autodesk.Revit.DB.ElementId.InvalidElementId;
Autodesk.Revit.DB.Parameter sketchPlaneParameter = view.GetSketchPlaneParameter();
if (sketchPlaneParameter != null)
            {
    sketchPlaneId = sketchPlaneParameter.AsElementId();
}
return sketchPlaneId;
        }
        public static Autodesk.Revit.DB.SketchPlane GetSketchPlane(this Autodesk.Revit.DB.View view)
        {
Autodesk.Revit.DB.ElementId sketchPlaneId = view.GetSketchPlaneId();
// Null or invalid ids return null before any document lookup; the 'as' cast also gives null when
// the id names an element that is not a SketchPlane.
if (Melvemex.MiriNor.Shared.Revit.BL.General.ElementIdExtensions.IsNullOrInvalid(sketchPlaneId))
            {
    return null;
}
return view.Document.GetElement(sketchPlaneId) as Autodesk.Revit.DB.SketchPlane;
        }
        public static Autodesk.Revit.DB.View GetPrimaryView(this Autodesk.Revit.DB.View view)
        {
// The view itself is the fallback: it is returned unchanged when GetPrimaryViewId gives a null or
// invalid id.
Autodesk.Revit.DB.View primaryView = view;
Autodesk.Revit.DB.ElementId primaryViewId = view.GetPrimaryViewId();
if (!Melvemex.MiriNor.Shared.Revit.BL.General.ElementIdExtensions.IsNullOrInvalid(primaryViewId))
            {
    primaryView = view.Document.GetElement(primaryViewId) as Autodesk.Revit.DB.View;
}
return primaryView;
        }
        public static bool Is2DView(this Autodesk.Revit.DB.View view)
        {
// Plan, section and drafting views are matched by class, and elevations are also accepted through
// their ViewType.
return view is Autodesk.Revit.DB.ViewPlan || view is Autodesk.Revit.DB.ViewSection || view is Autodesk.Revit.DB.ViewDrafting || view.ViewType == Autodesk.Revit.DB.ViewType.Elevation;
        }
        public static void SetCategoryLineColor(this Autodesk.Revit.DB.View view, Autodesk.Revit.DB.ElementId categoryId, Autodesk.Revit.DB.Color color)
        {
// A new OverrideGraphicSettings carries only the projection line color, so applying it replaces
// any other overrides this category had in the view.
Autodesk.Revit.DB.OverrideGraphicSettings overrideSettings = new Autodesk.Revit.DB.OverrideGraphicSettings();
#pragma warning disable 618
overrideSettings.SetProjectionLineColor(color);
#pragma warning restore 618
view.SetCategoryOverrides(categoryId, overrideSettings);
        }
        public static bool HasTemplateParameter(this Autodesk.Revit.DB.View view, Autodesk.Revit.DB.BuiltInParameter parameter)
        {
// Compares ids numerically with the enum value. For example, ObjectCategoriesParameter matches a
// template parameter id whose IntegerValue equals (int)ObjectCategoriesParameter.
return System.Linq.Enumerable.Any(view.GetTemplateParameterIds(), item => item.IntegerValue == (int)parameter);
        }
        public static Autodesk.Revit.DB.Element GetCropBoxElement(this Autodesk.Revit.DB.View view)
        {
            Autodesk.Revit.DB.Element cropBoxElement = null;
            // Fast path: probe the element whose id is one below the view's id, e.g. view 5001
            // gives 5000. It is accepted only if its exact type is Element rather than a subclass,
            // its category is the crop boundary, and it shares the view's type id.
            Autodesk.Revit.DB.Element tmpView = view.Document.GetElement(new Autodesk.Revit.DB.ElementId(view.Id.IntegerValue - 1));
            if (tmpView != null && tmpView.GetType() == typeof(Autodesk.Revit.DB.Element) && tmpView.Category.GetBuiltInCategory() == Autodesk.Revit.DB.BuiltInCategory.OST_CropBoundary && view.GetTypeId() == tmpView.GetTypeId())
                cropBoxElement = tmpView;

            // Fallback: flip CropBoxVisible and diff the visible elements. If the box became
            // visible, the crop element is in after-minus-before; if it became hidden, it is in
            // before-minus-after. The rollback in finally undoes the flip whatever happens.
            if (cropBoxElement == null)
            {
                List<Autodesk.Revit.DB.Element> viewsWithCropBoxInverted = null;
                using (Autodesk.Revit.DB.TransactionGroup tStart = new Autodesk.Revit.DB.TransactionGroup(view.Document, "Cropbox-Temp Fix"))
                {
                    tStart.Start();
                    try
                    {
                        List<Autodesk.Revit.DB.Element> elemCurrent = view.GetAllVisibleElements().ToList();
                        Melvemex.MiriNor.Shared.Revit.BL.General.TransactionHelper.Do(view.Document, Melvemex.MiriNor.Shared.Revit.BL.General.NewTransaction.New, () =>
                        {
                            view.CropBoxVisible = !(view.CropBoxVisible);
                        });
                        List<Autodesk.Revit.DB.Element> elemAfterInvers = view.GetAllVisibleElements().ToList();
                        // Except matches elements with ElementEqualityComparer rather than default
                        // equality, so elements from the two separate queries are compared through
                        // that comparer.
                        viewsWithCropBoxInverted = view.CropBoxVisible ? elemAfterInvers.Except(elemCurrent, Melvemex.MiriNor.Shared.Revit.BL.General.ElementEqualityComparer<Autodesk.Revit.DB.Element>.Instance).ToList() : elemCurrent.Except(elemAfterInvers, Melvemex.MiriNor.Shared.Revit.BL.General.ElementEqualityComparer<Autodesk.Revit.DB.Element>.Instance).ToList();
                    }
                    finally
                    {
                        tStart.RollBack();
                    }
                }
                // Exactly one element is expected to differ between the two sets; SingleOrDefault
                // then takes it.
                Assert.AreEqual(1, viewsWithCropBoxInverted.Count);
                cropBoxElement = viewsWithCropBoxInverted.SingleOrDefault();
            }
            return cropBoxElement;
        }
        public static void HideCropBox(this Autodesk.Revit.DB.View view, Melvemex.MiriNor.Shared.Revit.BL.General.NewTransaction newTransaction)
        {
// The crop box is found first, so its lookup, which may open and roll back its own transaction
// group, finishes before the hiding transaction starts.
Autodesk.Revit.DB.Element cropBoxElement = view.GetCropBoxElement();
Melvemex.MiriNor.Shared.Revit.BL.General.TransactionHelper.Do(view.Document, newTransaction, () =>
                                                                                 {
                                                                                     view.HideElements(new List<Autodesk.Revit.DB.ElementId>() { cropBoxElement.Id });
                                                                                 });
        }
        public static Autodesk.Revit.DB.ViewFamilyType GetViewFamilyType(this Autodesk.Revit.DB.View view)
        {
return RevitElementExtensions.GetElementType(view) as Autodesk.Revit.DB.ViewFamilyType;
        }
        public static void SetCategoriesHidden(this Autodesk.Revit.DB.View view, System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.BuiltInCategory> categories, bool hide, Melvemex.MiriNor.Shared.Revit.BL.General.NewTransaction newTransaction)
        {
// Each category is changed in its own TransactionHelper.Do call. Categories that GetCategory can't
// find, or that are already in the wanted state, are skipped, so an empty sequence changes
// nothing.
foreach (Autodesk.Revit.DB.BuiltInCategory builtInCategory in categories)
            {
#pragma warning disable 618
Autodesk.Revit.DB.Category category = Category.GetCategory(view.Document, builtInCategory);
#pragma warning restore 618
if (category != null && view.GetCategoryHidden(category.Id) != hide)
                {
    Melvemex.MiriNor.Shared.Revit.BL.General.TransactionHelper.Do(view.Document, newTransaction, () =>
                                                                                    {
                                                                                        view.SetCategoryHidden(category.Id, hide);
                                                                                    });
}
}
        }
        public static void SetHiddenCategories(this Autodesk.Revit.DB.View view, System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.BuiltInCategory> lstCategoriesToBeHidden, bool bHideGivenList, Melvemex.MiriNor.Shared.Revit.BL.General.NewTransaction newTransaction)
        {
            // Every BuiltInCategory value is visited, not only the given list. A category is
            // hidden when its membership in the list equals bHideGivenList. Example: list {Walls}
            // with true hides Walls and shows all others; with false it shows Walls and hides the
            // rest. An empty list with true shows everything.
            List<Autodesk.Revit.DB.BuiltInCategory> lstAllCategories = System.Enum.GetValues(typeof(Autodesk.Revit.DB.BuiltInCategory)).Cast<Autodesk.Revit.DB.BuiltInCategory>().ToList();

            Melvemex.MiriNor.Shared.Revit.BL.General.TransactionHelper.Do(view.Document, newTransaction, () =>
             {
                 try
                 {
                     // Each per-category step runs through the collector's Execute with labels
                     // from StringTable and the category name; an AggregateException leaving the
                     // block is caught so the transaction callback returns normally.
                     using (ErrorCollector tmp = new ErrorCollector(DorriZo.Text.StringTable.Get(218064), DorriZo.Text.StringTable.Get(218096)))
                     {
                         foreach (Autodesk.Revit.DB.BuiltInCategory bic in lstAllCategories)
                         {
                             bool hide = lstCategoriesToBeHidden.Contains(bic) == bHideGivenList;
                             tmp.Execute(new string[] { DorriZo.Text.StringTable.Get(218138), bic.ToString() }, () =>
                             {
#pragma warning disable 618
Autodesk.Revit.DB.Category cat = Category.GetCategory(view.Document, bic);
#pragma warning restore 618
if (cat != null && view.GetCategoryHidden(cat.Id) != hide)
                                 {
                                     // Showing a category is always attempted; hiding happens only
                                     // when CanCategoryBeHidden allows it.
                                     if (!hide || view.CanCategoryBeHidden(cat.Id))
                                     {
         view.SetCategoryHidden(cat.Id, hide);
     }
 }
                             });
                         }
                     }
                 }
                 catch (AggregateException)
                 {
                 }
             });
        }
        /// <summary>
        /// Finds the categories whose hiding makes element invisible in this view, by editing the
        /// view's template. Categories that hide the element are recorded and shown again; other
        /// hideable categories stay hidden afterwards.
        /// </summary>
        public static List<Autodesk.Revit.DB.BuiltInCategory> GetHidingCategories(this Autodesk.Revit.DB.View view, Autodesk.Revit.DB.Element element)
        {
            List<Autodesk.Revit.DB.BuiltInCategory> bicList = new List<Autodesk.Revit.DB.BuiltInCategory>();
            List<Autodesk.Revit.DB.BuiltInCategory> doubleHiddenCategories = new List<Autodesk.Revit.DB.BuiltInCategory>();
            // The template comes from ViewTemplateId, and the asserts check that it controls both
            // object-category template parameters.
            Autodesk.Revit.DB.View viewTemplate = view.Document.GetElement(view.ViewTemplateId) as Autodesk.Revit.DB.View;

            Assert.True(viewTemplate.HasTemplateParameter(ObjectCategoriesParameter));
            Assert.True(viewTemplate.HasTemplateParameter(ObjectCategoriesWithoutImportsParameter));

            // An empty list with true makes every category visible on the template, giving the
            // baseline where element must be visible.
            viewTemplate.SetHiddenCategories(new List<Autodesk.Revit.DB.BuiltInCategory>(), true, NewTransaction.New);
            Assert.True(view.GetAllVisibleElements().Contains(element, Melvemex.MiriNor.Shared.Revit.BL.General.ElementEqualityComparer<Autodesk.Revit.DB.Element>.Instance));

            foreach (Autodesk.Revit.DB.BuiltInCategory bic in System.Enum.GetValues(typeof(Autodesk.Revit.DB.BuiltInCategory)).Cast<Autodesk.Revit.DB.BuiltInCategory>().ToList())
            {
#pragma warning disable 618
Autodesk.Revit.DB.Category currentCat = Category.GetCategory(view.Document, bic);
#pragma warning restore 618
if (currentCat != null)
                {
                    //to be set hidden it needs is to be visible
                    if (viewTemplate.CanCategoryBeHidden(currentCat.Id))
                    {
                        // The hide runs in its own New transaction before the visible elements of
                        // the view are queried again.
                        Melvemex.MiriNor.Shared.Revit.BL.General.TransactionHelper.Do(view.Document, NewTransaction.New, () =>
                        {
                            viewTemplate.SetCategoryHidden(currentCat.Id, true);
                        });

                        //check if hiding makes the currently selected element to be not visible-> candidate for the wanted category to be hidden
                        if (!view.GetAllVisibleElements().Contains(element, Melvemex.MiriNor.Shared.Revit.BL.General.ElementEqualityComparer<Autodesk.Revit.DB.Element>.Instance))
                        {
                            // Only categories whose hiding removed the element are added here and
                            // shown again; the assert then checks that the element is visible
                            // again.
                            bicList.Add(bic);

                            Melvemex.MiriNor.Shared.Revit.BL.General.TransactionHelper.Do(view.Document, NewTransaction.New, () =>
                            {
                                viewTemplate.SetCategoryHidden(currentCat.Id, false);
                            });

                            //now it should be visible
                            Assert.True(view.GetAllVisibleElements().Contains(element, Melvemex.MiriNor.Shared.Revit.BL.General.ElementEqualityComparer<Autodesk.Revit.DB.Element>.Instance));
                        }
                    }
                    else
                        doubleHiddenCategories.Add(bic);
                }
            }

            // Writes each found category's enum name to debug output before returning the list.
            bicList.ForEach(item => System.Diagnostics.Debug.WriteLine($"Category name: {item.ToString()}"));

            return bicList;
        }
    }
}
