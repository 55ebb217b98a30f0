using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RevitContext
{
    /// <summary>
    /// The running Revit application, registered for the services of one command.
    /// </summary>
    public interface IApplicationContext
    {
    }

    public class ApplicationContext : IApplicationContext
    {
        private readonly UIApplication application;

        public ApplicationContext(UIApplication application)
        {
            this.application = application;
        }
    }

    /// <summary>
    /// Revit's user interface (active document, selection), registered for the services of one command.
    /// </summary>
    public interface IUserInterfaceContext
    {
    }

    public class UserInterfaceContext : IUserInterfaceContext
    {
        private readonly UIApplication application;

        public UserInterfaceContext(UIApplication application)
        {
            this.application = application;
        }
    }

    /// <summary>
    /// The document a command runs on, registered for its services.
    /// </summary>
    public interface IDocumentContext
    {
    }

    public class DocumentContext : IDocumentContext
    {
        private readonly Document document;

        public DocumentContext(Document document)
        {
            this.document = document;
        }
    }
}
