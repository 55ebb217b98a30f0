using System;
using System.Linq.Expressions;

namespace EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE
{
    /// <summary>
    /// The map of one source type to one destination type, as the profile builds it: member rules,
    /// and the base map whose rules it takes over.
    /// </summary>
    public interface MPIDPEDJIFMDMCOPGMHLMCLIKPONAGNOOLOE<TSource, TDestination>
    {
        MPIDPEDJIFMDMCOPGMHLMCLIKPONAGNOOLOE<TSource, TDestination> GLBLOHOFKHFENCNAALHKHMCHDMEDBDKNLFEO<TMember>(Expression<Func<TDestination, TMember>> destinationMember, Action<KADBILEKJCAJHGFHOGDLIJMDNAFLILJCCCBL<TSource, TDestination, TMember>> memberOptions);

        MPIDPEDJIFMDMCOPGMHLMCLIKPONAGNOOLOE<TSource, TDestination> HHEAJPGDHENPNDHNAKHBHIOCDOJCKHOMLMMI<TSourceBase, TDestinationBase>();
    }
}
