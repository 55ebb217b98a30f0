namespace FBCANJMDOHEDLPNNNGCMBPIOMLCCNCGECHCI
{
    /// <summary>
    /// Receives the elements that ElementUpdateEventHandler passes on.
    /// </summary>
    public delegate void ElementUpdateCallback(object sender, ElementUpdateEventArgs e);
}
