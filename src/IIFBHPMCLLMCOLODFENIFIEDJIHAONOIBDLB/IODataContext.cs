/*
 * Generic contract for building OData queries. The With and OnError calls each return a context
 * carrying options, expression visitors, URL visitors or an error handler, so they can be chained
 * before Query produces a queryable.
 */
using System;
using System.Linq.Expressions;

namespace IIFBHPMCLLMCOLODFENIFIEDJIHAONOIBDLB
{
	public interface IODataContext<TEntity>
	{
		IODataQueryable<T> Query<T>();

		/// <summary>
		/// Overload that also takes named parameters and the member names to expand.
		/// </summary>
		IODataQueryable<T> Query<T>(
			System.Collections.Generic.IDictionary<string, object> parameters, params string[] membersToExpand);

		IODataContext<TEntity> WithOptions(ODataContextOptions options);

		IODataContext<TEntity> WithExpressionVisitors(params ExpressionVisitor[] visitors);

		IODataContext<TEntity> WithUrlVisitors(params ExpressionVisitor[] visitors);

		IODataContext<TEntity> OnError(System.Action<System.Exception> errorHandler);
	}
}
