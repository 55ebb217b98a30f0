using System;
using System.Collections.Generic;
using System.Windows;

namespace DialogHosting
{
    /// <summary>
    /// Window host under another name: HGMMGAHG…'s LEGBPLHN… with no owner window, so each window
    /// gets its owner when it is shown.
    /// </summary>
    public class DialogHostBase : HGMMGAHGIKLBKKNHBFLADBBLAEKKMGENOIFA.LEGBPLHNPODCIMKKPKPDKAIKMOAFBJDEAMJB
    {
        public DialogHostBase() : base(IntPtr.Zero)
        {
        }

        protected List<Window> OpenWindows => DMPDDJFMKNJAABMBEPCELPLMFLJMAELPPEGC;

        protected void PrepareWindow(Window window) => JHNJHGNPAAPLGEMPHKBJHJLLKCCICKEGHDDM(window);
    }
}
