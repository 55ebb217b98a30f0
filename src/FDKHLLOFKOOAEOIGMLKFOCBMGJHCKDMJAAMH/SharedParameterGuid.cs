using System;

namespace FDKHLLOFKOOAEOIGMLKFOCBMGJHCKDMJAAMH
{
    /// <summary>
    /// Describes a shared parameter by the Guid it is found under.
    /// </summary>
    public class SharedParameterGuid(Guid guid)
    {
        public Guid Guid { get; } = guid;
    }
}
