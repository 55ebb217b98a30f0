using System;
using System.Collections.Generic;
using System.Windows;

namespace DialogHosting
{
    /// <summary>
    /// Window host under another name: HGMMGAHG…'s OwnerWindow with no owner window, so each window
    /// gets its owner when it is shown.
    /// </summary>
    public class DialogHostBase : HGMMGAHGIKLBKKNHBFLADBBLAEKKMGENOIFA.OwnerWindow
    {
        public DialogHostBase() : base(IntPtr.Zero)
        {
        }

        protected List<Window> OpenWindows => OwnedWindows;

        protected void PrepareWindow(Window window) => AttachToOwner(window);
    }
}
