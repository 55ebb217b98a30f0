namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// A boolean data item (check box).
	/// </summary>
	public interface HBPOIHEBFGKJPMHCGFBMFGMFHLCKNGJCIAFJ : EDGGDPHDGFAPLAOFFMCECDPGAHEKKCIPLCKH
	{
		bool AsBoolean { get; set; }

		void Set(bool bFirstItem, bool bValue);
	}
}
