using System.Drawing;

namespace DorriZo
{
    /// <summary>
    /// An entry of the icon combo: its picture and its text.
    /// </summary>
    public interface ciSymbolForIconCombo
    {
        string ComboDescription { get; }

        Image ComboImage { get; }
    }
}
