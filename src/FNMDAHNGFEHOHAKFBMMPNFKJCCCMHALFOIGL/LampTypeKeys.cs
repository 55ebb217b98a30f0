namespace FNMDAHNGFEHOHAKFBMMPNFKJCCCMHALFOIGL
{
	/// <summary>
	/// Keys of a lamp type's size and light values, each named after its field.
	/// </summary>
	public static class LampTypeKeys
	{
		public static readonly NamedParameterKey OENEAANAODAIHNELANCPPOFIDOOAEBNECCPE = new NamedParameterKey(nameof(OENEAANAODAIHNELANCPPOFIDOOAEBNECCPE));

		public static readonly NamedParameterKey ALILIGIHEKBKPFLGPMNPAGLBMHKKILPCFHLM = new NamedParameterKey(nameof(ALILIGIHEKBKPFLGPMNPAGLBMHKKILPCFHLM));

		public static readonly NamedParameterKey MPJHPCAMMAGHNKKIIEDJELBDMJDFKNHDKJOG = new NamedParameterKey(nameof(MPJHPCAMMAGHNKKIIEDJELBDMJDFKNHDKJOG));

		public static readonly NamedParameterKey PKCCLCINGNCFBDLAMJEHLOJLEBBDCJOFFAMM = new NamedParameterKey(nameof(PKCCLCINGNCFBDLAMJEHLOJLEBBDCJOFFAMM));
	}
}
