using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.BL.General;

namespace DorriZo.Updaters
{
    /// <summary>
    /// An action the ParameterUpdater runs when a watched parameter changes; lastValue is the
    /// value before the change.
    /// </summary>
    public interface IParameterChangeMethod
    {
        void Execute(Document document, Element element, Parameter parameter, ScElDocument scElDocument, object lastValue);
    }
}
