/*
 * Revit entry point for editing a switch range. It forces TLS 1.2, registers the web services from
 * the base class, and then runs the edit command inside a transaction group on the active
 * document. Exceptions are reported and turned into Result.Failed.
 */
using System;
using System.Net;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ExceptionHandling;
using ProtectedStrings;
using TextResources;

namespace Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.UL
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    public class ExternalCommandEditSwitchRange : Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.Commands.ExternalCommandBase, IExternalCommand
    {
        public Result Execute(ExternalCommandData externalCommandData, ref string strMessage, Autodesk.Revit.DB.ElementSet elements)
        {
            return RunCommand(externalCommandData.Application);
        }

        public Result RunCommand(UIApplication uiApplication)
        {
            // Set for the whole process before any web client is created, so their connections use
            // TLS 1.2.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            InitializeServices(uiApplication);
            Result a;
            TransactionGroup b = new TransactionGroup(uiApplication.ActiveUIDocument.Document, Texts.Get(1397882882));
            b.Start();
            try
            {
                var c = new SwitchRangeCommands.EditSwitchRangeCommand(uiApplication.ActiveUIDocument);
                a = c.Execute();
            }
            catch (Exception ex)
            {
                ExceptionHandler.Handle(StringTable.Get(2972), ex);
                a = Result.Failed;
            }
            finally
            {
                // Runs on success and on failure, merging the command's transactions into one undo
                // step.
                b.Assimilate();
            }

            return a;
        }
    }
}
