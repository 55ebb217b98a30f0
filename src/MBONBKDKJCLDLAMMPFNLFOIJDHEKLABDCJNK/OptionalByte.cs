/*
 * Pairs a byte with a flag saying whether it holds a value; a default instance has no value and 0.
 */
namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	public struct OptionalByte
	{
		#region Variables

		public bool HasValue;

		public byte Value;

		#endregion

		public OptionalByte(bool hasValue, byte value)
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			this.HasValue = hasValue;
			this.Value = value;
		}
	}
}
