namespace FOBCPPKDNIIMCMFDBMGLBHENFBDPLHGGJPMJ
{
    /// <summary>
    /// The usage tracker as its callers hold it.
    /// </summary>
    public interface NLBGKDJLFHHLPLNBDOKFMIEOJCHFDENBDBGP
    {
    }
}
