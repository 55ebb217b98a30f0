namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
    /// <summary>
    /// A <see cref="T:System.Windows.Forms.ComboBox"/>that can have its selection changes cancelled.
    /// </summary>
    public class CancellableComboBox : System.Windows.Forms.ComboBox
    {
        // leave private
        private bool isIndexChangeLocked;
        /// <summary>
        /// Stays -1 until the first accepted change, so the first SelectedIndexChanging reports
        /// OldIndex as -1.
        /// </summary>
        private int lastSelectedIndex;

        /// <summary>
        /// Initializes a new instance of the <see cref="CancellableComboBox"/> class.
        /// </summary>
        public CancellableComboBox() : base()
        {
            // Initialize the last selected index variable.
            lastSelectedIndex = -1;
            // Set DropDownStyle to DropDownList.
            DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// Occurs when the selected index is being changed.
        /// </summary>
        public event SelectedIndexChangingEventHandler SelectedIndexChanging;

        protected virtual void OnSelectedIndexChanging(
   SelectedIndexChangingEventArgs e)
        {
            // Raise the custom event.
            var d = SelectedIndexChanging;
            // Copying the delegate first keeps a handler removed on another thread from leaving a
            // null between the check and the call.
            if (d != null)
                d(this, e);
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.ComboBox.SelectedIndexChanged"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnSelectedIndexChanged(System.EventArgs e)
        {
            // If the index change has been locked to ignore changes, exit the event.
            if (!isIndexChangeLocked)
            {
                // The property has not been locked, so lock it
                // so that you don't end up in an endless loop.
                isIndexChangeLocked = true;

                // The finally clears the lock even when a handler throws or the change is
                // cancelled, so later changes are not ignored for good.
                try
                {
                    var b = new SelectedIndexChangingEventArgs
                    {
                        Cancel = false,

                        OldIndex = lastSelectedIndex,
                        NewIndex = base.SelectedIndex,
                    };
                    // Handlers run before lastSelectedIndex moves, so they see the previous index
                    // and can veto the change by setting Cancel.
                    OnSelectedIndexChanging(b);
                    if (b.Cancel)
                    {
                        // If cancel is true, restore the ComboBox.SelectedIndex to its original setting.
                        SelectedIndex = lastSelectedIndex;
                        // Restoring SelectedIndex re-enters this method while the lock is held, so
                        // the restore raises no second Changing or Changed event.
                        return;
                    }
                    // Update the last selected index to the new index.
                    lastSelectedIndex = SelectedIndex;
                    // Raise the default select index changed event.
                    base.OnSelectedIndexChanged(e);
                }
                finally
                {
                    // Unlock the select index property.
                    isIndexChangeLocked = false;
                }
            }
        }
    }
}
