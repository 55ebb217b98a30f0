using System;
using System.Linq.Expressions;

namespace EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE
{
    /// <summary>
    /// The map of one source type to one destination type, as the profile builds it: member rules,
    /// and the base map whose rules it takes over.
    /// </summary>
    public interface ITypeMapExpression<TSource, TDestination>
    {
        ITypeMapExpression<TSource, TDestination> ForMember<TMember>(Expression<Func<TDestination, TMember>> destinationMember, Action<IMemberConfigurationExpression<TSource, TDestination, TMember>> memberOptions);

        ITypeMapExpression<TSource, TDestination> IncludeBase<TSourceBase, TDestinationBase>();
    }
}
