namespace MessageSupport
{
    /// <summary>
    /// Builds the text of an error from its code: the code's hidden string (through CALVARA),
    /// filled with the error's parameters.
    /// </summary>
    public class ErrorMessageFormatter
    {
        private static readonly ErrorMessageFormatter instance = new ErrorMessageFormatter();

        public static ErrorMessageFormatter GetInstance()
        {
            return instance;
        }

        public void FormatMessage(ref string message, int errorCode, object parameter1, object parameter2, object parameter3, object parameter4, object parameter5)
        {
            message = string.Format(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(errorCode), parameter1, parameter2, parameter3, parameter4, parameter5);
        }
    }
}
