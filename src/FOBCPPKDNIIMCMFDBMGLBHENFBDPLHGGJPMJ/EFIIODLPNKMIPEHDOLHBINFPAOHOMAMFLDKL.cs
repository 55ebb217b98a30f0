namespace FOBCPPKDNIIMCMFDBMGLBHENFBDPLHGGJPMJ
{
    /// <summary>
    /// Downloads the family file of each part kind from the catalogue and names where it was
    /// saved (the part loaders' download manager).
    /// </summary>
    public interface EFIIODLPNKMIPEHDOLHBINFPAOHOMAMFLDKL : AllreadyRevitAddInConfiguration.FamilyHandling.IDownloadManager
    {
        /// <summary>A junction box's file, hosted or not.</summary>
        string KPBPGMCIELALCLHPKDOMOAOGIMCACPKJHDFM(int id, bool hosted, string familyName);

        /// <summary>A cover's file, by its cover class.</summary>
        string EMIDHHPMGECEBMCJHLNECPPDCIKALKKPDMLD(int coverClass, string familyName);

        /// <summary>An insert's file, hosted or not.</summary>
        string DJCDIPNLLBNEDGEAOJNMFFFDHBKEPJLMPFIK(bool hosted, string familyName);

        /// <summary>A floor probe's file, by its family name alone.</summary>
        string LCFIKIBIJAANEILBBLEFAGIILCPKPPHKOICN(string familyName);

        string NGLIIPPPOCMDIBBHPHKPONANFILENMPJEFIL(int spoutId, string familyName);

        string HPJLACKJBCMCLHJIACCBCDACONOFINHOBMPL(int mountingPlateId, string familyName);
    }
}
