namespace IIFBHPMCLLMCOLODFENIFIEDJIHAONOIBDLB
{
	/// <summary>
	/// Options of an OData context.
	/// </summary>
	public class ODataContextOptions
	{
	}
}
