/*
 * Extension methods on a Revit Document that find elements with FilteredElementCollector class,
 * category and instance filters, then narrow them with LINQ predicates on product, connector or
 * electrical system type. Other methods create views and electrical systems and run edits inside
 * transactions. The query methods return lazy sequences, so their filters run only when the caller
 * enumerates. Connector and family-type methods require a family document and call Guard.True on
 * it first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Common;
using ProductModel;
using Infrastructure;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.MiriNor.Shared.Revit.BL.Platform;

namespace Extensions
{
 public static class ProjectDocumentExtensions
 {

#region Families
 public static IEnumerable<FamilyInstance> GetProductInstances(this Document a)
 {
  // Combinations are not included here, unlike the next method.
  return a.GetInstancesOf<FamilyInstance>().Where(item => item.Symbol.IsProduct());
 }
 public static IEnumerable<FamilyInstance> GetProductAndCombinationInstances(this Document a)
 {
  return a.GetInstancesOf<FamilyInstance>().Where(item => item.Symbol.IsProduct() || item.Symbol.IsProductCombination());
 }
 public static IEnumerable<FamilySymbol> GetProductSymbols(this Document a)
 {
  // Both the family's category and the symbol itself must qualify as product.
  return a.GetElements<FamilySymbol>().Where(item => item.Family.FamilyCategory.IsProductCategory() && item.IsProduct());
 }
 public static IEnumerable<T> GetInstancesOf<T>(this Document a)
 {
  return a.GetInstancesOfType(typeof(T)).Cast<T>();
 }
 public static IEnumerable<Element> GetInstancesOfType(this Document a, Type b)
 {
  // ElementInstanceFilter drops type elements, so only placed instances of class b pass.
  var filter = new LogicalAndFilter(new ElementClassFilter(b), ElementInstanceFilter.Instance);
  return new FilteredElementCollector(a).WherePasses(filter);
 }
 public static IEnumerable<Family> GetProductFamilies(this Document a)
 {
  return a.GetElements<Family>().Where(item => item.FamilyCategory.IsProductCategory());
 }
 #endregion

 #region Electrical systems
 public static IEnumerable<ElectricalSystem> GetElectricalSystems(this Document a)
 {
  return a.GetElements<ElectricalSystem>();
 }

 /// <summary>
 /// Private overload that narrows the public GetElectricalSystems to one system type.
 /// </summary>
 private static IEnumerable<ElectricalSystem> GetElectricalSystems(this Document a, ElectricalSystemType b)
 {
  return a.GetElectricalSystems().Where(item => item.SystemType == b);
 }

 public static IEnumerable<ElectricalSystem> GetPowerCircuits(this Document a)
 {
  return a.GetElectricalSystems(ElectricalSystemType.PowerCircuit);
 }
 #endregion

 #region Electrical equipment
 public static IEnumerable<FamilyInstance> GetDistributionBoards(this Document a)
 {
  // Category and class filters narrow the set to placed equipment instances before
  // IsDistributionBoard is checked on each one.
  var filter = new LogicalAndFilter(new ElementCategoryFilter(BuiltInCategory.OST_ElectricalEquipment), new ElementClassFilter(typeof(FamilyInstance)));
  return new FilteredElementCollector(a).WherePasses(filter)
   .Cast<FamilyInstance>()
   .Where(item => item.IsDistributionBoard());
 }
 #endregion

 #region Connectors
 public static IEnumerable<ConnectorElement> GetConnectors(this Document a, ElectricalSystemType b)
 {
  Guard.True(a.IsFamilyDocument);
  return a.GetElements<ConnectorElement>().Where(item => item.GetElectricalSystemType() == b);
 }
 public static IEnumerable<ConnectorElement> GetPowerConnectors(this Document a)
 {
  Guard.True(a.IsFamilyDocument);
  return a.GetElements<ConnectorElement>().Where(item =>
  {
   var type = item.GetElectricalSystemType();
   // Balanced and unbalanced power both count, and every other system type is dropped.
   return type == ElectricalSystemType.PowerBalanced || type == ElectricalSystemType.PowerUnBalanced;
  });
 }

 public static ConnectorElement GetPrimaryConnector(this Document a, ElectricalSystemType b)
 {
  Guard.True(a.IsFamilyDocument);
  // SingleOrDefault gives null when no connector is primary and throws when more than one is.
  return a.GetConnectors(b).SingleOrDefault(item => item.IsPrimary);
 }
 public static ConnectorElement GetPrimaryPowerConnector(this Document a)
 {
  Guard.True(a.IsFamilyDocument);
  return a.GetPowerConnectors().SingleOrDefault(item => item.IsPrimary);
 }
 #endregion

 #region Elements
 public static FamilyInstance GetFamilyInstance(this Document a, ElementReference b)
 {
  Guard.NotNull(a, 181500);
  Guard.NotNull(b, 205192);
  // The as-cast gives null when the element is missing or is not a FamilyInstance.
  return a.GetElement(b) as FamilyInstance;
 }

 public static Element GetElement(this Document a, ElementReference b)
 {
  Guard.NotNull(a, 181500);
  Guard.NotNull(b, 205192);
  // The reference's InternalId is wrapped in a new ElementId for the lookup.
  return a.GetElement(new ElementId(b.InternalId));
 }
 #endregion

 public static BasePoint GetProjectBasePoint(this Document a)
 {
  // Single throws unless exactly one non-shared base point exists, and the shared one is skipped.
  return a.GetElements<BasePoint>().Single(item => !item.IsShared);
 }

 public static void SetCurrentFamilyType(this Document a, string b, NewTransaction c)
 {
  Guard.True(a.IsFamilyDocument);
  // Skips the transaction entirely when the current type is already named b.
  if (a.FamilyManager.CurrentType == null || !String.Equals(a.FamilyManager.CurrentType.Name, b))
  {
   a.Do(c, () =>
   {
    // An existing current type with another name is renamed rather than added to, and NewType runs
    // only when there is no current type.
    if (a.FamilyManager.CurrentType != null && !string.Equals(a.FamilyManager.CurrentType.Name, b))
    {
     a.FamilyManager.RenameCurrentType(b);
    }
    else
    {
     a.FamilyManager.NewType(b);
    }
   });
  }
 }

 #region Filled regions
 public static IEnumerable<LineAndTextAttrSymbol> GetSolidFilledRegionTypes(this Document a)
 {
  // Patterns whose GetFillPattern is null are skipped before IsSolidFill is read.
  var fillPattern = a.GetElements<FillPatternElement>().Where(item => item.GetFillPattern() != null && item.GetFillPattern().IsSolidFill);
  var solidFillPatternIds = fillPattern.Select(item => item.Id);
  // The foreground pattern id of each region type is read through a platform-loaded
  // IFilledRegionType implementor.
  var fillPatternType = PlatformClassLoader<IFilledRegionType>.LoadImplementor(a.Application);
  return a.GetElements<FilledRegionType>().Where(item => solidFillPatternIds.Contains(fillPatternType.ForegroundPatternId(item)));
 }
 #endregion

 public static View3D CreateIsometricView(this Document a, XYZ b)
 {
  var viewFamTypes = new FilteredElementCollector(a).OfClass(typeof(ViewFamilyType)).Select(elem => new
  {
   elem,
   type = elem as ViewFamilyType
  }).Where(e => e.type.ViewFamily == ViewFamily.ThreeDimensional)
    .Select(f => f.type);

  // First throws if the document has no three-dimensional view family type.
  var view = View3D.CreateIsometric(a, viewFamTypes.First().Id);
  // Builds an up vector perpendicular to the view direction b. For example, b = (1,1,-1) gives b×Z
  // = (1,-1,0), then (1,-1,0)×b = (1,1,2), which tilts upward. A b parallel to Z gives a zero
  // vector.
  var viewOrientationX = b.CrossProduct(XYZ.BasisZ).CrossProduct(b);
  // Eye at the origin, with the computed up vector and b as the forward direction.
  view.SetOrientation(new ViewOrientation3D(XYZ.Zero, viewOrientationX, b));

  return view;
 }

 public static ViewPlan CreateFloorPlan(this Document a, ElementId b)
 {
  var viewFamTypes = new FilteredElementCollector(a).OfClass(typeof(ViewFamilyType)).Select(elem => new
  {
   elem,
   type = elem as ViewFamilyType
  }).Where(d => d.type.ViewFamily == ViewFamily.FloorPlan)
    .Select(e => e.type);

  // b is the level for the plan, and First throws if no floor plan view family type exists.
  return ViewPlan.Create(a, viewFamTypes.First().Id, b);
 }

 public static bool UsesDecimalComma(this Document a)
 {
  // Only a comma decimal symbol returns true.
  var temp = a.GetUnits().DecimalSymbol;
  if (temp == DecimalSymbol.Comma)
  {
   return true;
  }
  return false;
 }

 public static ElectricalSystem CreateElectricalSystem(this Document a, List<Element> b, ElectricalSystemType c)
 {
  var elementIdList = b.Select(item => item.Id).ToList();

  // Element ids are passed to the platform service, which creates the system of type c.
  return PlatformServices.Instance.IElectricalSystem.Create(a, elementIdList, c);
 }

 public static bool IsProjectInformationEditable(this Document a)
 {
  // Probes editability by writing a marker into OrganizationDescription, reading it back, and then
  // rolling the group back so the edit does not stay.
  var result = true;
  try
  {
   var transGroup = new TransactionGroup(a);
   try
   {
    transGroup.Start();
    var errorMessage = "This is just a private parameters definition error";
    a.Do_WithClearAfterRollback(NewTransaction.Temporary, new IgnoreFailuresPreprocessor(), () => a.ProjectInformation.OrganizationDescription = errorMessage);
    // Read happens inside the group, before the rollback undoes it.
    result = a.ProjectInformation.OrganizationDescription == errorMessage;
   }
   finally
   {
    // Rolls back only while the group is still started, so the finally block also works when Start
    // failed.
    if (transGroup.GetStatus() == TransactionStatus.Started)
    {
     transGroup.RollBack();
    }
   }
  }
  catch (Exception e)
  {
   Logger.LogException(e);
   // The exception is logged and rethrown, so callers still receive it.
   throw;
  }

  return result;
 }

 #region Title
 public static string GetFileName(this Document a)
 {
  // A null document gives null, and for example a title "Tower.rvt" gives "Tower".
  return a == null ? null : Path.GetFileNameWithoutExtension(a.Title);
 }
 #endregion

 public static View GetViewByName(this Document a, string b)
 {
  try
  {
   // Returns the first view with that name, or null when there is none.
   return a.GetElementsByName<View>(b).FirstOrDefault();
  }
  catch (Exception e)
  {
   Logger.LogException(e);
   // After logging and handling, the method falls through and returns null.
   ExceptionHandling.ExceptionHandler.Handle(e);
  }

  return null;
 }
}
}
