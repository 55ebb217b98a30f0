/*
 * Contract for items shown in combo controls: a description and an image.
 */
using System.Drawing;

namespace ComboControls
{
    public interface IComboItem
    {
        string ComboDescription { get; }

        Image ComboImage { get; }
    }
}
