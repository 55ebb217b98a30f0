namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// A text data item.
	/// </summary>
	public interface LLKGNENPOBNODCEBGENOPHDJBJMAALEFEKMG : EDGGDPHDGFAPLAOFFMCECDPGAHEKKCIPLCKH
	{
		string AsString { get; set; }

		void Set(bool bFirstItem, string strValue);
	}
}
