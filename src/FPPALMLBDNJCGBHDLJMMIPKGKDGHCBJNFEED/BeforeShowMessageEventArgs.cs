using System;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public delegate void BeforeShowMessageEventHandler(object sender, BeforeShowMessageEventArgs e);

    /// <summary>
    /// A message about to be shown; a subscriber sets SuppressShow to keep it from showing.
    /// </summary>
    public class BeforeShowMessageEventArgs : EventArgs
    {
        public BeforeShowMessageEventArgs(string message, string details)
        {
            Message = message;
            Details = details;
        }

        public string Message { get; }

        public string Details { get; }

        public bool SuppressShow { get; set; }
    }
}
