/*
 * Declares a COM-facing progress window contract: title and labels, two column headers, items
 * tracked by id with an EStatusType status, marquee or block styles, and a bar set up by Start or
 * InitProgressBar then moved by steps or partial increments. Queries answer through out
 * parameters.
 */
using Melvemex.Shared.General.UserinterfaceLayer.General.ProgressMonitor;
using System.Runtime.InteropServices;

namespace ProgressMonitoring
{
    /// <summary>
    /// IUnknown-only COM clients bind methods by their order, so inserting or reordering members
    /// breaks them.
    /// </summary>
    [ComVisible(true)]
    [Guid("992E829E-DDD8-464A-8E7B-C4C02D08E857")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IProgressMonitor
    {
        void SetDescription(string title, string description);

        void SetProgressLabel(string label, bool refresh = false);

        void SetColumnNames(string firstColumn, string secondColumn);

        void AddItem(string id, EStatusType status, int count, int stepsOfItem, bool increaseProgress);

        void SetItemStatus(string id, EStatusType status, bool increaseProgress);

        void SetMarqueeProgressStyle();

        void IsMarqueeProgressStyle(out bool result);

        void SetBlocksProgressStyle();

        void IsBlocksProgressStyle(out bool result);

        void HasAction(string actionName, out bool result);

        void Start(string actionName, int iLimit, bool bUpdateProgressStatusLabel);
    
        void InitProgressBar(int iLimit, int iStep);
    
        void Notify();
    
        void PerformStep(bool increaseProgressCount = false);

        void PerformStepBack();

        void Increment(int iPartialStep);

        void Decrement(int iPartialStepBack);

        void GetProgressValue(out int iCurProgValue);
        void WasCancelled(out bool bCancelled);
    }
}
