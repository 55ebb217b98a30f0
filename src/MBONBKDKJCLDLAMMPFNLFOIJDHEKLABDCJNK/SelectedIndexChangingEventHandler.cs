namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
    /// <summary>
    /// Handler of CancellableComboBox.SelectedIndexChanging.
    /// </summary>
    public delegate void SelectedIndexChangingEventHandler(object sender, SelectedIndexChangingEventArgs e);
}
