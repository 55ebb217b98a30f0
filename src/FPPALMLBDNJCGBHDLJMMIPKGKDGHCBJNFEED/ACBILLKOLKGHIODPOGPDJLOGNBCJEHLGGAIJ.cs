using System;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public delegate void FPMGAIDBMECHMFHOFMCAFEKENIBIFHKICOCH(object sender, ACBILLKOLKGHIODPOGPDJLOGNBCJEHLGGAIJ e);

    /// <summary>
    /// A message about to be shown; a subscriber sets SuppressShow to keep it from showing.
    /// </summary>
    public class ACBILLKOLKGHIODPOGPDJLOGNBCJEHLGGAIJ : EventArgs
    {
        public ACBILLKOLKGHIODPOGPDJLOGNBCJEHLGGAIJ(string message, string details)
        {
            Message = message;
            Details = details;
        }

        public string Message { get; }

        public string Details { get; }

        public bool SuppressShow { get; set; }
    }
}
