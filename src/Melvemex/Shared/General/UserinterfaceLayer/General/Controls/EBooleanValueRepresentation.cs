namespace Melvemex.Shared.General.UserinterfaceLayer.General.Controls
{
	/// <summary>
	/// Wording a boolean value is shown in: yes/no, on/off or true/false.
	/// </summary>
	public enum EBooleanValueRepresentation
	{
		TrueFalse,
		YesNo,
		OnOff
	}
}
