/*
 * Handles an exception tagged with a handler Guid and returns an exception.
 */
namespace ExceptionHandling
{
	using System;

	
	public interface IExceptionHandler : BPNMBILDGJGLGEEPKFEJGNFFEGPKLCMLFJEF.DGBAFPDDFCECEMPOCNGDKFIMPCNJLDELANOC
	{
		Exception HandleException(Exception exception,
			Guid handlerId);
	}
}
