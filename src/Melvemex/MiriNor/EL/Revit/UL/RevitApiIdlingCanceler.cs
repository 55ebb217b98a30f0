namespace Melvemex.MiriNor.EL.Revit.UL
{
    /// <summary>
    /// Ends the running Revit command by posting Escape: SpaceSelection's RevitCommandCanceller.
    /// </summary>
    public class RevitApiIdlingCanceler : SpaceSelection.Selection.RevitCommandCanceller
    {
    }
}
