using System;
using System.Runtime.InteropServices;

namespace EKOFCBLCCMDFKBHODCIAEDGOMAMHBKALLGLH
{
    /// <summary>
    /// Represents a text placed at a position with a height and a length
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("98089200-93A0-47df-900D-FAADBA5C2AB6")]
    [ComVisible(true)]
    public interface ITextEntity
    {
        /// <summary>
        /// The text string; TextHeight and TextLength give the space it takes at TextPosition.
        /// </summary>
        string Text { get; set; }

        IPoint3D TextPosition { get; }

        double TextHeight { get; set; }

        double TextLength { get; set; }
    }
}
