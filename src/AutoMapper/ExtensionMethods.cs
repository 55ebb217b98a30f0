/*
 * Defines two enums: which member list a mapping covers, and element type flags.
 */
namespace AutoMapper {
    public enum MemberList {
        Destination = 0,
        Source = 1,
        None = 2
    };
}

namespace AutoMapper.Mappers.Internal {
    public enum ElementTypeFlags {
        None = 0,
        BreakKeyValuePair = 1
    };
}
