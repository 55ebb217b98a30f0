namespace Melvemex.Shared.General.Localization
{
    /// <summary>
    /// Default message texts; a text is its id as decimal text, followed by its arguments.
    /// </summary>
    public static class EDaltavoLocalization
    {
        public static string GetDefaultString(int id, params object[] args)
        {
            string text = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(id);
            return args.Length == 0 ? text : text + " " + string.Join(" ", args);
        }
    }
}
