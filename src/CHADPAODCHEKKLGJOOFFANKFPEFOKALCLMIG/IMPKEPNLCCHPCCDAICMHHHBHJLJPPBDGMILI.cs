namespace CHADPAODCHEKKLGJOOFFANKFPEFOKALCLMIG {
	/// <summary>
	/// Base for lookup sources: a count and an indexed text per query string, a single text per
	/// query, and an overall count.
	/// </summary>
	public abstract class IMPKEPNLCCHPCCDAICMHHHBHJLJPPBDGMILI {
		
		public abstract int JEECLDHELKBOJAGDELILBBCOOELNDGMCNIMC(string text);
		public abstract string FMCNIKLKOMJKOCIDKMLBDBDLPHHBLDMEBDJO(string text, int index);
		public abstract string FOMEINLCNCHKAPCAPCOBMGLBNKKOAOAHIIAI(string text);
		public abstract int AEEIHNEEMGGOKDICJGAHINFJPHFGGNEJKHOC();
		public IMPKEPNLCCHPCCDAICMHHHBHJLJPPBDGMILI() {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }
	}
}
