namespace FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD
{
    /// <summary>
    /// The record of an installer event.
    /// </summary>
    public class LGPPCLHHDFHIMIOKCMPAEMFOOCCFBNLEDNHP : NPCLEPCDHHDNKNFMALIBOFFGCEFDDDBNOGAB
    {
        public ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.EcsInstaller Installer { get; set; }
    }
}
