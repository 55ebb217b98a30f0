namespace FNMDAHNGFEHOHAKFBMMPNFKJCCCMHALFOIGL
{
	/// <summary>
	/// Keys of the numbering parameters on a placed part, each named after its field.
	/// </summary>
	public static class PartNumberingKeys
	{
		public static readonly NamedParameterKey DHDOJEMNGEBDMOGBMPPJDAMAFPCGLKDONOCC = new NamedParameterKey(nameof(DHDOJEMNGEBDMOGBMPPJDAMAFPCGLKDONOCC));

		public static readonly NamedParameterKey IOMOHLGDOPLNNDIPMIFIBBJBONAFIHJMOACM = new NamedParameterKey(nameof(IOMOHLGDOPLNNDIPMIFIBBJBONAFIHJMOACM));
	}
}
