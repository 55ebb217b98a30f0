/*
 * Base for commands that run a fixed sequence around their own Execute: BeforeExecute (by default
 * the electrical system name parameter check), then Execute, then AfterExecute. Execute's result
 * is returned unchanged.
 */
using Autodesk.Revit.UI;
using Melvemex.MiriNor.Shared.Revit.BL.General;

namespace NPKOOFIFGMHOMICIDKMEPICFNEOCNMGGCFAD
{
   public abstract class StabicadWrappedCommand : StabicadForRevitCommand
   {
      protected abstract Result Execute(StabicadCommandData commandData);

      /// <summary>
      /// There is no try/finally, so if Execute throws, AfterExecute does not run.
      /// </summary>
      protected override Result SubCommand(StabicadCommandData commandData)
      {
         BeforeExecute(commandData);

         var result = Execute(commandData);

         AfterExecute();

         return result;
      }

      /// <summary>
      /// Overrides that omit the base call also skip the parameter check.
      /// </summary>
      protected virtual void BeforeExecute(StabicadCommandData commandData)
      {
         ElectricalSystemNameParameterDataCheckUtility.CheckElectricalSystemNameParameter(commandData.UiApplication);
      }

      protected virtual void AfterExecute()
      {
      }
   }
}
