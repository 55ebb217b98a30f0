/*
 * Subscribes a handler to the application's FailuresProcessing event only while func runs, then
 * returns func's result.
 */
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using System;
using System.Diagnostics;

namespace Melvemex.MiriNor.Shared.Revit.BL.ErrorHandling
{
    public static class FailureMessageHelper
    {
        [DebuggerStepThrough]
        public static TResult AddFailuresHandler<TResult>(this Application revitApplication, EventHandler<Autodesk.Revit.DB.Events.FailuresProcessingEventArgs> handler, Func<TResult> func)
        {
            TResult result;

            try
            {
                revitApplication.FailuresProcessing += handler;

                result = func.Invoke();
            }
            finally
            {
                // This runs in finally, so the handler is removed even when func throws.
                revitApplication.FailuresProcessing -= handler;
            }

            return result;
        }
    }
}
