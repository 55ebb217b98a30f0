namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// A data item: a value of the dialog bound to one control.
	/// </summary>
	public interface EDGGDPHDGFAPLAOFFMCECDPGAHEKKCIPLCKH
	{
		bool ValueChanged { get; }

		void Reset();

		/// <summary>StoreValue: takes the control's value in when it changed.</summary>
		void ANGCOPJHJIHDJBJHMKEOIOFCDAKEJFJLNHKN();
	}
}
