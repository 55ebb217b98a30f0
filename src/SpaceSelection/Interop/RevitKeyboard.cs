namespace SpaceSelection.Interop
{
    /// <summary>
    /// Keys posted to Revit's main window: hands on to DorriZo's EscapeKeySender.
    /// </summary>
    public class RevitKeyboard
    {
        public static readonly RevitKeyboard Instance = new RevitKeyboard();

        public void PostEscape()
        {
            DorriZo.Helpers.EscapeKeySender.Instance.SendEscape();
        }
    }
}
