namespace BPNMBILDGJGLGEEPKFEJGNFFEGPKLCMLFJEF
{
	using System;

	/// <summary>
	/// Handler in an exception policy chain; ExceptionHandling.IExceptionHandler is the same
	/// contract and derives from it.
	/// </summary>
	public interface DGBAFPDDFCECEMPOCNGDKFIMPCNJLDELANOC
	{
		Exception HandleException(Exception exception, Guid handlerId);
	}
}
