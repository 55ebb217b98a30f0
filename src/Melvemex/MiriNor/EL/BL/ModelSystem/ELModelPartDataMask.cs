using System;

namespace Melvemex.MiriNor.EL.BL.ModelSystem
{
    /// <summary>
    /// Which parts of a model element's data to read or write.
    /// </summary>
    [Flags]
    public enum ELModelPartDataMask
    {
        None = 0,
        BasicData = 1,
        FullData = 2,
        ConnectorData = 4
    }
}
