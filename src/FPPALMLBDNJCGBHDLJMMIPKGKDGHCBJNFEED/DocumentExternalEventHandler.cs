/*
 * Runs circuit parameter synchronization on Revit's active document from inside an external event,
 * where API changes are allowed. Initialize must run first: it builds the single handler, stores
 * the controlled application and creates the ExternalEvent that ties Revit's callback to Execute.
 * Execute reads the active document into a field, and Run passes it to
 * CircuitParameterSynchronizer. Terminate clears the static reference, so reading Instance after
 * it, or before Initialize, fails the null check.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public class DocumentExternalEventHandler : IExternalEventHandler
    {
        private UIControlledApplication uiControlledApplication;
        private Document document;
        private ExternalEvent externalEvent;
        /// <summary>
        /// Holds the single handler; it is set only by Initialize and cleared by Terminate.
        /// </summary>
        private static DocumentExternalEventHandler instance;
        public static DocumentExternalEventHandler Instance
        {
            get
            {
                GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(instance, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(198434));
                return instance;
            }
        }
        static DocumentExternalEventHandler()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }
        private DocumentExternalEventHandler(UIControlledApplication application)
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            uiControlledApplication = application;
            // Creating the event registers this instance, so Revit calls this object's Execute
            // when the event is handled.
            externalEvent = ExternalEvent.Create(this);
        }
        public static void Initialize(UIControlledApplication application)
        {
            instance = new DocumentExternalEventHandler(application);
        }
        public static void Terminate()
        {
            instance = null;
        }
        private void Run()
        {
            // document is the active one when the event runs; the check stops the update when no
            // document is open.
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(document, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(198456));
            new CircuitParameterSynchronizer(document).Synchronize();
        }
        public void Execute(UIApplication application)
        {
            // The null-conditional yields null when no document is open, which Run's check then
            // catches.
            document = application.ActiveUIDocument?.Document;
            Run();
        }
        public string GetName()
        {
            return GetType().Name;
        }
    }
}
