namespace KCAEKJPANKNPIMNJPLKLHALKLCOLOJNHNEJL
{
    using System;
    using System.IO;

    using Microsoft.Win32;

    /// <summary>
    /// Models are recorded only when the registry entry points at an install folder that holds the
    /// expected file.
    /// </summary>
    public class GIHEKABCKFHMEPHCOKGFIGGAFHGEJOLBCHII : KBKKHCCAAOKILOIOFDDMFJGIENEPKGMMHOMJ
    {
        public GIHEKABCKFHMEPHCOKGFIGGAFHGEJOLBCHII() : base()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();

            this.BFGPFELBJLFPMEJEABBHJBILFNLIOBGDCKND.Add(
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3D96),
                1095499799
                );
            // MJDBEFDMKKCHJCOHJHFEPEGBIBGEALHLOMCJ maps each model key to the registry subkey that
            // is probed for it; it must use the same keys as BFGPFELBJLFPMEJEABBHJBILFNLIOBGDCKND,
            // which is indexed with them later.
            this.MJDBEFDMKKCHJCOHJHFEPEGBIBGEALHLOMCJ.Add(
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3D96),
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3DA2)
                );

            this.BFGPFELBJLFPMEJEABBHJBILFNLIOBGDCKND.Add(
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3DB0),
                1095499800
                );
            this.MJDBEFDMKKCHJCOHJHFEPEGBIBGEALHLOMCJ.Add(
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3DB0),
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3DBC)
                );

            this.BFGPFELBJLFPMEJEABBHJBILFNLIOBGDCKND.Add(
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3DCA),
                1095499801
                );
            this.MJDBEFDMKKCHJCOHJHFEPEGBIBGEALHLOMCJ.Add(
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3DCA),
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3DD6)
                );
        }

        public override bool IsInstalled
        {
            get
            {
                if (!this.JGICDAJLEIGDIMKHMFNGKMPKBMDHJFIEEJIA)
                {
                    RegistryKey localMachine = Registry.LocalMachine.OpenSubKey(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3DE4), false);
                    if (localMachine != null)
                    {
                        // Unlike the first class, every model found is kept rather than only the
                        // last one.
                        foreach (string key in this.MJDBEFDMKKCHJCOHJHFEPEGBIBGEALHLOMCJ.Keys)
                        {
                            // Any failure for one model, such as a missing path value whose
                            // ToString throws, is swallowed so the remaining models are still
                            // checked.
                            try
                            {
                                string value = this.MJDBEFDMKKCHJCOHJHFEPEGBIBGEALHLOMCJ[key];
                                RegistryKey localMachineSubKey = localMachine.OpenSubKey(value, false);
                                if (localMachineSubKey != null && !this.HKLIAEDELDPPPDBGLKPHAENBNOFLBMEKPMPP.ContainsKey(key))
                                {
                                    // Only the last subkey name from GetSubKeyNames is used; with
                                    // several subkeys, the earlier ones are ignored.
                                    if (localMachineSubKey.SubKeyCount > 0)
                                    {
                                        string lastGuidString = localMachineSubKey.GetSubKeyNames().GetValue(localMachineSubKey.SubKeyCount - 1).ToString();
                                        if (lastGuidString != null)
                                        {
                                            RegistryKey localMachineGuidSubKey = localMachineSubKey.OpenSubKey(lastGuidString);
                                            if (localMachineGuidSubKey != null)
                                            {
                                                string pathName = localMachineGuidSubKey.GetValue(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3E1A)).ToString();
                                                localMachineGuidSubKey.Close();
                                                // The path value is joined to a suffix by plain
                                                // string concatenation, so the stored value must
                                                // already end in a separator if one is needed.
                                                if (File.Exists(pathName + CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3E2E)))
                                                {
                                                    this.MKNDKOLDEOMBLPAOMJLLIGJGGLCGEIJBEAKI = key;
                                                    this.HKLIAEDELDPPPDBGLKPHAENBNOFLBMEKPMPP.Add(key, this.BFGPFELBJLFPMEJEABBHJBILFNLIOBGDCKND[key]);
                                                }
                                            }
                                        }
                                        // This close runs only when the subkey has children;
                                        // otherwise the handle stays open until collected.
                                        localMachineSubKey.Close();
                                    }
                                }
                            }
                            catch (Exception)
                            { }
                        }
                        localMachine.Close();
                        this.JGICDAJLEIGDIMKHMFNGKMPKBMDHJFIEEJIA = (this.HKLIAEDELDPPPDBGLKPHAENBNOFLBMEKPMPP.Count > 0);
                    }
                }
                return this.JGICDAJLEIGDIMKHMFNGKMPKBMDHJFIEEJIA;
            }
        }
    }
}
