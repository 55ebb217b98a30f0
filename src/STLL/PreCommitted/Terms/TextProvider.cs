namespace STLL.PreCommitted.Terms.Abstraction.Interfaces
{
    /// <summary>
    /// Hidden-string lookup: hands on to CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP (the id as decimal text).
    /// </summary>
    public class TextProvider
    {
        public static TextProvider Instance { get; } = new TextProvider();

        public string GetText(int id, params object[] parameters)
        {
            return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(id);
        }
    }
}
