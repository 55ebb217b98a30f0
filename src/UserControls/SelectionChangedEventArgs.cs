using System;

namespace UserControls
{
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    /// <summary>
    /// The tag of the option that changed and the tag of the option now selected (null when none is).
    /// </summary>
    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(object changed, object selected)
        {
            Changed = changed;
            Selected = selected;
        }

        public object Changed { get; }

        public object Selected { get; }
    }
}
