namespace FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD
{
    /// <summary>
    /// The record of an application event (index tsc-app-events).
    /// </summary>
    public class EcsAppEvent : FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument
    {
    }
}
