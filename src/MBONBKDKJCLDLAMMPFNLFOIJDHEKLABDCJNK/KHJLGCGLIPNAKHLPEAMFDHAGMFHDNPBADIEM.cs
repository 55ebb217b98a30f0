namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// A date data item.
	/// </summary>
	public interface KHJLGCGLIPNAKHLPEAMFDHAGMFHDNPBADIEM : EDGGDPHDGFAPLAOFFMCECDPGAHEKKCIPLCKH
	{
		System.DateTime AsDate { get; set; }

		void Set(bool bFirstItem, System.DateTime dateValue);
	}
}
