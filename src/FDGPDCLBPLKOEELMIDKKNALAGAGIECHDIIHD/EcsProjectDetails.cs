namespace FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD
{
    /// <summary>
    /// The record of a project's details (index tsc-project-details).
    /// </summary>
    public class EcsProjectDetails : FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument
    {
        public System.Collections.Generic.IList<ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.EcsParameter> Parameters { get; set; }
    }
}
