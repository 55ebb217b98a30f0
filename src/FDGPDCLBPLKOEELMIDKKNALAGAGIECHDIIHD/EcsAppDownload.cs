namespace FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD
{
    /// <summary>
    /// The record of an application download (index tsc-app-downloads).
    /// </summary>
    public class EcsAppDownload : FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument
    {
    }
}
