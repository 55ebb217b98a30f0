using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace EKOFCBLCCMDFKBHODCIAEDGOMAMHBKALLGLH
{
    /// <summary>
    /// Document interface which allows for Hatch access
    /// </summary>
    [ComVisible(true)]
    [Guid("7405017B-C95E-49D3-8C41-44476BFAD251")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHatchDocument
    {
        /// <summary>
        /// Factory method returning a new hatch
        /// </summary>
        /// <returns></returns>
        IHatchEntity CreateHatch();

        /// <summary>
        /// Hidden from COM because a generic List cannot be exposed through COM; COM clients see
        /// only CreateHatch here.
        /// </summary>
        [ComVisible(false)]
        List<IHatchEntity> Hatches { get; }
    }
}
