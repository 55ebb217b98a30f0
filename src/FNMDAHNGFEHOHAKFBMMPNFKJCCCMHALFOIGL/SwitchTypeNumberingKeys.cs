namespace FNMDAHNGFEHOHAKFBMMPNFKJCCCMHALFOIGL
{
	/// <summary>
	/// Keys of a switch type's numbering parameters, each named after its field.
	/// </summary>
	public static class SwitchTypeNumberingKeys
	{
		public static readonly NamedParameterKey CBJOIMJHIBBBCOFJOPFHNCIEELBJNNKFMPBE = new NamedParameterKey(nameof(CBJOIMJHIBBBCOFJOPFHNCIEELBJNNKFMPBE));
	}
}
