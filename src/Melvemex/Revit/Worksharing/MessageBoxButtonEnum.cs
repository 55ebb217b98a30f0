namespace Melvemex.Revit.Worksharing
{
	/// <summary>
	/// Buttons a worksharing message asks for.
	/// </summary>
	public enum MessageBoxButtonEnum
	{
		OK,
		YesNo
	}
}
