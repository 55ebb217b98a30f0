/*
 * Declares configuration contracts for object mapping. A mapper configuration extends the profile
 * configuration with a service constructor and a set of profiles. Type-map and member-map
 * configurations each apply themselves to a TypeMap and expose a reverse.
 */
namespace GCPJLNFJPKIIKFJCGDHNOMFGCOCBHBLJGLFN
{
    public interface IMapperConfiguration : IProfileConfiguration
    {
        /// <summary>
        /// ServiceCtor is a function from a Type to an object.
        /// </summary>
        System.Func<System.Type, object> ServiceCtor { get; }
        System.Collections.Generic.IEnumerable<IProfileConfiguration> Profiles { get; }
    }

    public interface ITypeMapConfiguration
    {
        void Configure(EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.TypeMap typeMap);
        System.Type SourceType { get; }
        System.Type DestinationType { get; }
        bool IsOpenGeneric { get; }
        EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.TypePair Types { get; }
        ITypeMapConfiguration ReverseTypeMap { get; }
    }

    public interface IMemberMapConfiguration
    {
        void Configure(EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.TypeMap typeMap);
        System.Reflection.MemberInfo DestinationMember { get; }
        IMemberMapConfiguration Reverse();
    }
}
