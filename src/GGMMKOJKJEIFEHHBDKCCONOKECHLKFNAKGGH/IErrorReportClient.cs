/*
 * Internal registered service that takes an owner window handle, builds error-report view models
 * from four strings, and shows messages.
 */
using System;
using Melvemex.ErrataGarden.ViewModels;

namespace GGMMKOJKJEIFEHHBDKCCONOKECHLKFNAKGGH
{
    internal interface IErrorReportClient : HGMMGAHGIKLBKKNHBFLADBBLAEKKMGENOIFA.IRegisteredService
    {
        void SetOwnerWindow(IntPtr ownerHandle);
        SendErrorReportViewModel CreateSendErrorReportViewModel(string title, string description, string details, string source);
        void ShowMessage(string message);
    }
}
