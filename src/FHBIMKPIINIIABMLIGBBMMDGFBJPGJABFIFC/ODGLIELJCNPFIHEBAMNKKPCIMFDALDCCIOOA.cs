namespace FHBIMKPIINIIABMLIGBBMMDGFBJPGJABFIFC
{
    /// <summary>
    /// A failure known by its message code alone; callers catch it and test MessageCode.
    /// </summary>
    public class ODGLIELJCNPFIHEBAMNKKPCIMFDALDCCIOOA : SCIL.Exceptions.BaseException
    {
        public ODGLIELJCNPFIHEBAMNKKPCIMFDALDCCIOOA(int messageCode) : base(messageCode, null) { }
    }
}
