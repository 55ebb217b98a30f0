using ObjectModel;

namespace Melvemex.EL.InterfaceLayer
{
    public enum EErrorAndWarningType
    {
        eError
    }

    public enum ESolvableType
    {
        eNoDialog
    }

    /// <summary>
    /// One reported error or warning as COM clients see it; the elements it concerns are added by
    /// their document path and id.
    /// </summary>
    public interface ICOMErrorAndWarning
    {
        void AddObjectId(string documentPath, IObjectId objectId);
    }

    /// <summary>
    /// The list errors and warnings are reported to; the created entry is handed back through ref.
    /// </summary>
    public interface ICOMErrorAndWarningList
    {
        void AddErrorAndWarning(EErrorAndWarningType type, ESolvableType solvableType, string message, string solution, string source, bool show, ref ICOMErrorAndWarning errorAndWarning);
    }
}
