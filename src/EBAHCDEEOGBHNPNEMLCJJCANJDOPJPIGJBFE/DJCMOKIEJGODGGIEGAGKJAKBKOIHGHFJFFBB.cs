/*
 * Declares mapping-configuration contracts from TSource to TDestination: BeforeMap and AfterMap
 * actions, per-member Ignore and Condition options, custom resolvers, whole-type converters and
 * mapping actions. CreateConfiguration yields an ITypeMapExpression, optionally given an
 * AutoMapper.MemberList.
 */
namespace EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE;

using System;

public interface IResolverExpression<
    TSource
>
{
    void ResolveUsing<
        TMember
    >(
        Func<TSource, TMember> resolver
    );

    void ResolveUsing<
        TMember
    >(
        Func<TSource, ResolutionContext, TMember> resolver
    );
}

public interface IMappingExpression<
    TSource,
    TDestination
>
    : IMappingExpressionBase
{
    void BeforeMap(
        Action<TSource, TDestination> beforeFunction
    );

    void AfterMap(
        Action<TSource, TDestination> afterFunction
    );

    ITypeMapExpression<
        TSource,
        TDestination
    > CreateConfiguration();

    ITypeMapExpression<
        TSource,
        TDestination
    > CreateConfiguration(AutoMapper.MemberList memberList);
}

public interface IMemberOptions<
    TSource,
    TDestination,
    TMember
>
{
    void Ignore();

    void Condition(
        Func<
            AADMFOOHDADFDCMDLGGPOIMGMNACHOAEGCJE<
                TSource,
                TDestination,
                TMember
            >,
            bool
        > condition
    );
}

public interface ISourceMemberOptions<
    TSource
>
{
    void FromMember(string memberName);
}

/// <summary>
/// TSource is contravariant, but TDestination stays invariant because it is both a parameter and
/// the return type of Convert.
/// </summary>
public interface ITypeConverter<
    in TSource,
    TDestination
>
{
    TDestination Convert(
        TSource source,
        TDestination destination,
        ResolutionContext context
    );
}

/// <summary>
/// Both parameters are contravariant, so an IMappingAction&lt;object, object&gt; can be passed
/// where an IMappingAction&lt;string, List&lt;int&gt;&gt; is expected.
/// </summary>
public interface IMappingAction<
    in TSource,
    in TDestination
>
{
    void Process(
        TSource source,
        TDestination destination
    );
}

/// <summary>
/// Closes the generic base over object for all three type arguments and adds ResolveUsing overloads
/// that take a resolver Type, optionally with a member name.
/// </summary>
public interface IMemberConfigurationExpression
    : IMemberConfigurationExpression<object, object, object>
{
    void ResolveUsing(Type resolverType);

    void ResolveUsing(Type resolverType, string memberName);

    void ResolveUsing<
        TSource,
        TDestination,
        TSourceMember,
        TDestinationMember
    >(IMemberValueResolver<
        TSource,
        TDestination,
        TSourceMember,
        TDestinationMember
    > resolver, string memberName);
}
