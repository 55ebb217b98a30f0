/*
 * Button whose focus cues are turned off because ShowFocusCues always returns false.
 */
using System.Windows.Forms;

namespace Controls
{
  public class NoFocusCueButton : Button
  {
    protected override bool ShowFocusCues { get { return false; } }
  }
}
