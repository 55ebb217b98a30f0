/*
 * Runs the ElectricalSystemNameParameterManager parameter check on the active document, but only
 * when that document is a project; family documents are skipped without any check.
 */
using Autodesk.Revit.UI;
using Melvemex.MiriNor.EL.Revit.BL.InstallationUtils;

namespace NPKOOFIFGMHOMICIDKMEPICFNEOCNMGGCFAD
{
   public class ElectricalSystemNameParameterDataCheckUtility
   {
      public static void CheckElectricalSystemNameParameter(UIApplication uiApplication)
      {
         var document = uiApplication.ActiveUIDocument.Document;

         if (!document.IsFamilyDocument)
         {
            ElectricalSystemNameParameterManager.Instance.CheckParameters(uiApplication.Application, document);
         }
      }
   }
}
