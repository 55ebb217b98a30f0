namespace CHADPAODCHEKKLGJOOFFANKFPEFOKALCLMIG {
	/// <summary>
	/// Base for lookup sources: a count and an indexed text per query string, a single text per
	/// query, and an overall count.
	/// </summary>
	public abstract class LookupSource {
		
		public abstract int GetCount(string text);
		public abstract string GetText(string text, int index);
		public abstract string GetText(string text);
		public abstract int GetTotalCount();
		public LookupSource() {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }
	}
}
