// Stands in for Revit's API: Autodesk.Revit.DB.CheckoutStatus.
namespace Autodesk.Revit.DB;

public enum CheckoutStatus { OwnedByCurrentUser = 0, OwnedByOtherUser = 1, NotOwned = 2 }
