using System;

namespace FBCANJMDOHEDLPNNNGCMBPIOMLCCNCGECHCI
{
    /// <summary>
    /// Event data of a double click.
    /// </summary>
    public class DoubleClickEventArgs : EventArgs
    {
    }
}
