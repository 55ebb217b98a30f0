namespace FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD
{
    /// <summary>
    /// The record of an installer event.
    /// </summary>
    public class EcsInstallerEvent : EcsAppEvent
    {
        public ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.EcsInstaller Installer { get; set; }
    }
}
