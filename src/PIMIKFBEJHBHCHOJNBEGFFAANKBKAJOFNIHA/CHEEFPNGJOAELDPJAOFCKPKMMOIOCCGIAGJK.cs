namespace PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA
{
    /// <summary>
    /// Obfuscator runtime call: nothing to do here.
    /// </summary>
    public static class CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK
    {
        public static void ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC()
        {
        }
    }
}
