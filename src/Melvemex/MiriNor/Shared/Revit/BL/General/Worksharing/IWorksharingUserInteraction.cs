namespace Melvemex.MiriNor.Shared.Revit.BL.General.Worksharing
{
    /// <summary>
    /// Tells the user why elements of a workshared model cannot be updated, and asks whether to
    /// go on without them.
    /// </summary>
    public interface IWorksharingUserInteraction
    {
        void ShowMessageElementsOutOfSyncWithCentralModelUpdateNotPossible();

        void ShowMessageElementsOwnedByOtherUsersUpdateNotPossible(string owner);

        bool ShowQuestionContinueWithReadOnlyElementsOwnedByOtherUsers(string owner);
    }
}
