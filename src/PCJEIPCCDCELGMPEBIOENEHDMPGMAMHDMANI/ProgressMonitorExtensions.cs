using Melvemex.Shared.General.UserinterfaceLayer.General.ProgressMonitor;
using IProgressMonitor = ProgressMonitoring.IProgressMonitor;
using System;
namespace PCJEIPCCDCELGMPEBIOENEHDMPGMAMHDMANI
{
    public static class ProgressMonitorExtensions
    {
        /// <summary>
        /// Adds a sub-step to a existing progress-monitoring action (task).
        /// As soon as a <see cref="IProgressMonitor"/> 
        /// object is set, this method outputs a progress-monitoring by calling provided action. Providing
        /// message texts will output status message to you progress monitor bar.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Please note: the sub-step-count must be unambiguous. In other words: Let's say, you want to count a loop up to 3 
        /// and within that loop there is calculated a single 3D-shape you want to provide progress-monitoring 
        /// but you provided a "sub-step-count" of 5, the output progress-monitoring bar will be filled by about 80%
        /// after loop finishes which would be clumsy. The number of sub-steps should be consistent and approximately the total number 
        /// of sub-actions.</para>
        /// </remarks>
        public static void PerformSubStep(this IProgressMonitor monitor, int textId, int stepCount, Action action, bool performStep = true)
        {
            // The text looked up from textId acts both as the message shown and as the key for the
            // monitor action.
            string actionName = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(textId);
            bool hasMonitor = monitor != null;
            bool hasAction = false;
            if (hasMonitor)
            {
                monitor.HasAction(actionName, out hasAction);
            }
            // With no monitor, or if the monitor has no action under that name, the work still
            // runs, just without any progress output.
            if (!(hasMonitor && hasAction))
            {
                action.Invoke();
            }
            else
            {
                try
                {
                    // Start is called with stepCount as the total, so stepCount should match the
                    // real number of sub-steps. For example, 3 steps declared as 5 leave the bar
                    // at about 60%.
                    monitor.Notify();
                    monitor.Start(actionName, stepCount, true);
                    action.Invoke();
                    if (performStep)
                    {
                        // When performStep is false the caller is responsible for advancing the
                        // bar itself.
                        monitor.PerformStep(false);
                    }
                }
                finally
                {
                    // This runs in finally, so the item is marked succeeded even when the action
                    // throws. The exception still reaches the caller.
                    monitor.SetItemStatus(actionName, EStatusType.eSucceed, true);
                }
            }
        }
    }
}
