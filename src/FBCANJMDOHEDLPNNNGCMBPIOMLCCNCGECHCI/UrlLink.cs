namespace FBCANJMDOHEDLPNNNGCMBPIOMLCCNCGECHCI
{
    /// <summary>
    /// The link shown in a LinkMessageBox: DorriZo's MessageLink that opens an address.
    /// </summary>
    public class UrlLink : DorriZo.MessageLink
    {
        public UrlLink(string text, string target)
        {
            DorriZo.MessageLink link = Create(text, target);
            Text = link.Text;
            OnLinkClick = link.OnLinkClick;
        }
    }
}
