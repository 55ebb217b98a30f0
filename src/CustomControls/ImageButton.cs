using System.Windows.Forms;

namespace CustomControls
{
    /// <summary>
    /// Button that shows only its background image: no focus rectangle is drawn over it.
    /// </summary>
    public class ImageButton : Button
    {
        protected override bool ShowFocusCues => false;
    }
}
