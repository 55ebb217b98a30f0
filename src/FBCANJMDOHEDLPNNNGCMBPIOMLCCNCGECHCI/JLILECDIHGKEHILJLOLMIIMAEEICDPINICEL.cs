/*
 * Declares the callback signature for double-click notifications, carrying sender and arguments.
 */
namespace FBCANJMDOHEDLPNNNGCMBPIOMLCCNCGECHCI
{
    public delegate void DoubleClickEventHandler(object sender, DoubleClickEventArgs doubleClickEventArgs);
}
