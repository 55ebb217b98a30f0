namespace FBCANJMDOHEDLPNNNGCMBPIOMLCCNCGECHCI
{
    /// <summary>
    /// Receives the elements that ElementUpdateEventHandler passes on.
    /// </summary>
    public delegate void EADDJNJALHBPLMJNOJELKPMCNPFEKHOICDGP(object sender, ElementUpdateEventArgs e);
}
