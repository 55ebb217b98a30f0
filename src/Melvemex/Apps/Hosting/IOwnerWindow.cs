using System;

namespace Melvemex.Apps.Hosting
{
    /// <summary>
    /// The host's main window, owner of the add-in's windows.
    /// </summary>
    public interface IOwnerWindow
    {
        IntPtr Handle { get; }
    }
}
