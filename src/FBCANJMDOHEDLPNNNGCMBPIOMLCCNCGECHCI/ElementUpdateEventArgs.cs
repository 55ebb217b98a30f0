/*
 * Carries the Revit application handles, the Revit main window wrapper and the selected elements
 * that ElementUpdateEventHandler passes to subscribers when its external event runs; every
 * property simply reads or writes its backing field without checks.
 */
using System.Collections.Generic;
using Autodesk.Revit.UI;
using MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK;

namespace FBCANJMDOHEDLPNNNGCMBPIOMLCCNCGECHCI
{
    /// <summary>Event args wrapper</summary>
    public class ElementUpdateEventArgs: System.EventArgs
    {
        private UIControlledApplication m_uiControlledApplication;
        private UIApplication m_uiApplication;
        private NativeOwnerWindow m_revitWindow;
        private List<Autodesk.Revit.DB.Element> m_elements;
        public UIControlledApplication UiControlledApplication { get { return m_uiControlledApplication; } set { m_uiControlledApplication = value; } }
        public UIApplication UiApplication { get { return m_uiApplication; } set { m_uiApplication = value; } }
        public NativeOwnerWindow RevitWindow { get { return m_revitWindow; } set { m_revitWindow = value; } }
        /// <summary>
        /// The setter stores the list reference as given, so the sender and the handlers share one
        /// list.
        /// </summary>
        public List<Autodesk.Revit.DB.Element> LstElements { get { return m_elements; } set { m_elements = value; } }
    }
}
