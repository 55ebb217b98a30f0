/*
 * Covariant queryable OData sequence that can register a callback to run when its results are
 * enumerated, or be used as a plain IQueryable.
 */
using System.Collections.Generic;
using System.Linq;

namespace IIFBHPMCLLMCOLODFENIFIEDJIHAONOIBDLB
{
	public interface IODataQueryable<out T> : IQueryable<T>, IEnumerable<T>, System.Collections.IEnumerable, IQueryable
	{
		IQueryable<T> OnEnumerated(System.Action<System.Collections.Generic.IEnumerable<object>> callback);

		IQueryable<T> AsQueryable();
	}
}
