using System;
using System.Linq.Expressions;

namespace EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE
{
    /// <summary>
    /// The rule of one destination member: where its value comes from.
    /// </summary>
    public interface IMemberConfigurationExpression<TSource, TDestination, TMember>
    {
        void MapFrom<TSourceMember>(Expression<Func<TSource, TSourceMember>> sourceMember);
    }
}
