namespace KCAEKJPANKNPIMNJPLKLHALKLCOLOJNHNEJL
{
    using System;

    using Microsoft.Win32;

    /// <summary>
    /// Detection uses HKEY_CLASSES_ROOT ProgID entries rather than the uninstall-style keys used by
    /// the other classes.
    /// </summary>
    public class LGKMFLCIMMIHBDENCNKFPKNJIHGBHPBEBIEP : KBKKHCCAAOKILOIOFDDMFJGIENEPKGMMHOMJ
    {
        public LGKMFLCIMMIHBDENCNKFPKNJIHGBHPBEBIEP() : base()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();

            this.BFGPFELBJLFPMEJEABBHJBILFNLIOBGDCKND.Add(
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x414A),
                1095499810
                );
            this.BFGPFELBJLFPMEJEABBHJBILFNLIOBGDCKND.Add(
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x4152),
                1095499811
                );
        }

        public override bool IsInstalled
        {
            get
            {
                if (!this.JGICDAJLEIGDIMKHMFNGKMPKBMDHJFIEEJIA)
                {
                    RegistryKey registrySoftware =
                        Registry.ClassesRoot.OpenSubKey(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x415A), false);

                    if (registrySoftware != null)
                    {
                        // Installed is set true once the root ProgID key exists, even if no
                        // supported model is then recorded.
                        this.JGICDAJLEIGDIMKHMFNGKMPKBMDHJFIEEJIA = true;

                        RegistryKey registryPath =
                                registrySoftware.OpenSubKey(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x4180), false);
                        registrySoftware.Close();

                        if (registryPath != null)
                        {
                            Object val = registryPath.GetValue("");
                            registryPath.Close();

                            // The default value is assumed present; if it is null, ToString throws
                            // here.
                            string progId = val.ToString();

                            // The text after the last dot becomes the current model; with no dot,
                            // LastIndexOf gives -1 and the whole string is used.
                            this.MKNDKOLDEOMBLPAOMJLLIGJGGLCGEIJBEAKI =
                                progId.Substring(progId.LastIndexOf('.') + 1);

                            if (this.BFGPFELBJLFPMEJEABBHJBILFNLIOBGDCKND.ContainsKey(this.MKNDKOLDEOMBLPAOMJLLIGJGGLCGEIJBEAKI))
                            {
                                this.HKLIAEDELDPPPDBGLKPHAENBNOFLBMEKPMPP.Add(
                                    this.MKNDKOLDEOMBLPAOMJLLIGJGGLCGEIJBEAKI,
                                    this.BFGPFELBJLFPMEJEABBHJBILFNLIOBGDCKND[this.MKNDKOLDEOMBLPAOMJLLIGJGGLCGEIJBEAKI]
                                    );
                            }

                            // Each model is also checked on its own ProgID, so models beyond the
                            // current one are added too; ContainsKey skips the current model
                            // already added.
                            foreach (string key in this.BFGPFELBJLFPMEJEABBHJBILFNLIOBGDCKND.Keys)
                            {
                                string sProgId = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x4190) + key;
                                // Keys opened in this loop are not closed.
                                registrySoftware = Registry.ClassesRoot.OpenSubKey(sProgId, false);

                                if (registrySoftware != null
                                    && !this.HKLIAEDELDPPPDBGLKPHAENBNOFLBMEKPMPP.ContainsKey(key))
                                {
                                    this.HKLIAEDELDPPPDBGLKPHAENBNOFLBMEKPMPP.Add(
                                        key,
                                        this.BFGPFELBJLFPMEJEABBHJBILFNLIOBGDCKND[key]
                                        );
                                }
                            }
                        }
                    }
                }
                return this.JGICDAJLEIGDIMKHMFNGKMPKBMDHJFIEEJIA;
            }
        }

        /// <summary>
        /// The model name is appended to the ProgID prefix, so only names accepted by
        /// FOCGGNEGHHPFBJLAPJLDMPBFOMKIDJKGBMDL reach CreateInstance.
        /// </summary>
        public override object FDJIFKPFIFDMDMAKPKJCNNDAOJPOEMNAENNM(string supportDeviceName)
        {
            object comObject = null;
            if (FOCGGNEGHHPFBJLAPJLDMPBFOMKIDJKGBMDL(supportDeviceName))
            {
                comObject = Activator.CreateInstance(
                    Type.GetTypeFromProgID(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x4190) + supportDeviceName)
                    );
            }
            return comObject;
        }

        public override object FDJIFKPFIFDMDMAKPKJCNNDAOJPOEMNAENNM()
        {
            object comObject = null;
            if (this.IsInstalled)
            {
                comObject = Activator.CreateInstance(
                    Type.GetTypeFromProgID(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x415A))
                    );
            }
            return comObject;
        }
    }
}
