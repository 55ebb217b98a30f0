namespace ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE
{
    /// <summary>
    /// The client application of an analytics record.
    /// </summary>
    public class GPANEDBCHEHKCFMDJAHGNLDBDLHHNNNDMGJC
    {
        public string Id { get; set; }

        public JMKLICCMFBDKNAIMAFBMDPOFLGLIPNKKCHEP Version { get; set; }
    }
}
