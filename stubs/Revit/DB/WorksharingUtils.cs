// Stands in for Revit's API: Autodesk.Revit.DB.WorksharingUtils.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Autodesk.Revit.DB;

public static class WorksharingUtils
{
    public static CheckoutStatus GetCheckoutStatus(Document document, ElementId elementId, out string owner)
    {
        owner = document.ElementOwners.TryGetValue(elementId, out var o) ? o : "";
        return owner == "" ? CheckoutStatus.NotOwned : owner == document.Application.Username ? CheckoutStatus.OwnedByCurrentUser : CheckoutStatus.OwnedByOtherUser;
    }

    public static ModelUpdatesStatus GetModelUpdatesStatus(Document document, ElementId elementId) =>
        document.CentralUpdates.TryGetValue(elementId, out var status) ? status : ModelUpdatesStatus.CurrentWithCentral;

    public static ICollection<ElementId> CheckoutElements(Document document, ICollection<ElementId> elementIds)
    {
        var checkedOut = elementIds.Where(id => GetCheckoutStatus(document, id, out _) != CheckoutStatus.OwnedByOtherUser).ToList();
        foreach (var id in checkedOut) document.ElementOwners[id] = document.Application.Username;
        return checkedOut;
    }

    public static void CreateNewLocal(ModelPath sourcePath, ModelPath targetPath) =>
        File.Copy(ModelPathUtils.ConvertModelPathToUserVisiblePath(sourcePath), ModelPathUtils.ConvertModelPathToUserVisiblePath(targetPath), true);

    public static IList<WorksetPreview> GetUserWorksetInfo(ModelPath path) => new List<WorksetPreview>();
}
