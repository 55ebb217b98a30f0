namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// Something whose transparency can be set, such as a view's opacity setting.
	/// </summary>
	public interface ITransparencyTarget
	{
		OptionalByte Transparency { get; set; }
	}
}
