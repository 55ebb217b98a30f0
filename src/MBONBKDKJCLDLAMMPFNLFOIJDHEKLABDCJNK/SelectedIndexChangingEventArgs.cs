namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
    /// <summary>
    /// Event data for the the CancellableComboBox SelectedIndexChanging event.
    /// </summary>
    public class SelectedIndexChangingEventArgs :
        System.ComponentModel.CancelEventArgs
    {
        /// <summary>
        /// Both indices are plain ints, and -1 means no item was selected.
        /// </summary>
        private int oldIndex;
        private int newIndex;

        /// <summary>
        /// Gets or sets the old index.
        /// </summary>
        /// <value>The old index.</value>
        public int OldIndex
        {
            get
            {
                return oldIndex;
            }
            set
            {
                oldIndex = value;
            }
        }

        /// <summary>
        /// Gets or sets the new index.
        /// </summary>
        /// <value>The new index.</value>
        public int NewIndex
        {
            get
            {
                return newIndex;
            }
            set
            {
                newIndex = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="SelectedIndexChangingEventArgs"/> class.
        /// </summary>
        public SelectedIndexChangingEventArgs() : base()
        {
        }
    }
}
