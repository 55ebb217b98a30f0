/*
 * This Revit external command runs the switch-range configurator inside one transaction group.
 * Execute forwards to RunCommand, which sets TLS 1.2, starts the apps and runs the configurator
 * context against the active document, returning that context's result. Any exception is logged
 * and turned into Result.Failed. The group is assimilated in every case once it has started, so
 * the transactions made inside it merge into one undo entry.
 */
using System;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.Attributes;
using Melvemex.SwitchRangeConfigurator.Client.Core;

namespace Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.UL
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    public class ExternalCommandCreateSwitchRange : AppsExternalCommandBase, IExternalCommand
    {
        public ExternalCommandCreateSwitchRange()
        {
            ModuleInitializer.Initialize();
        }

        public Result Execute(ExternalCommandData externalCommandData, ref string strMessage, ElementSet elements)
        {
            return RunCommand(externalCommandData.Application);
        }

        public Result RunCommand(UIApplication uiApplication)
        {
            // This is applied process-wide before StartApps, so HTTPS connections opened
            // afterwards through ServicePointManager negotiate TLS 1.2.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            StartApps(uiApplication);

            Result result;
            TransactionGroup transactionGroup = new TransactionGroup(uiApplication.ActiveUIDocument.Document, StringTable.Get(
                3436) +
                EncodedText.Decode(1397882949) +
                StringTable.Get(
                3468));
            transactionGroup.Start();
            try
            {
                SwitchRangeContexts.SwitchRangeConfiguratorContext controller = new SwitchRangeContexts.SwitchRangeConfiguratorContext(uiApplication.ActiveUIDocument);
                result = controller.Execute();
            }
            catch (Exception ex)
            {
                ExceptionLogger.Log(
                    StringTable.Get(
                        2972), ex);
                // Errors are reported to Revit as Failed instead of escaping the command.
                result = Result.Failed;
            }
            finally
            {
                transactionGroup.Assimilate();
            }

            return result;
        }
    }
}
