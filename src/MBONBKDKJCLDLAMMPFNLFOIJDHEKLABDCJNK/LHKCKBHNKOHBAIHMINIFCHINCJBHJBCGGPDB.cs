namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
    /// <summary>
    /// Handler of CancellableComboBox.SelectedIndexChanging.
    /// </summary>
    public delegate void LHKCKBHNKOHBAIHMINIFCHINCJBHJBCGGPDB(object sender, SelectedIndexChangingEventArgs e);
}
