using System.Windows.Forms;

namespace Melvemex.Shared.General.PresentationLayer.General
{
    /// <summary>
    /// Shows the messages of the input field checks as a hint at the field being edited (the active
    /// control of the active form), for a few seconds.
    /// </summary>
    public class SFeldpruefungController
    {
        private static readonly SFeldpruefungController instance = new SFeldpruefungController();
        private readonly ToolTip toolTip = new ToolTip { IsBalloon = true };

        public static SFeldpruefungController GetInstance()
        {
            return instance;
        }

        public void DisplayValidationMessage(string message)
        {
            Control field = Form.ActiveForm?.ActiveControl;
            if (field != null)
            {
                toolTip.Show(message, field, 0, field.Height, 3000);
            }
        }
    }
}
