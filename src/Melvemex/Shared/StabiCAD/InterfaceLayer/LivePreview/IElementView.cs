using System.Windows;
using EKOFCBLCCMDFKBHODCIAEDGOMAMHBKALLGLH;

namespace Melvemex.Shared.StabiCAD.InterfaceLayer.LivePreview
{
    /// <summary>
    /// A view of elements that a live preview shows: its control is made on demand and disposed
    /// of again, and it can zoom to a box.
    /// </summary>
    public interface IElementView
    {
        UIElement CreateUIElement();

        void DisposeUIElement();

        void ZoomAndCenter(IPoint3D min, IPoint3D max);
    }
}
