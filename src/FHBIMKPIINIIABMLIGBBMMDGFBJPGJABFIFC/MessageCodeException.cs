namespace FHBIMKPIINIIABMLIGBBMMDGFBJPGJABFIFC
{
    /// <summary>
    /// A failure known by its message code alone; callers catch it and test MessageCode.
    /// </summary>
    public class MessageCodeException : SCIL.Exceptions.BaseException
    {
        public MessageCodeException(int messageCode) : base(messageCode, null) { }
    }
}
