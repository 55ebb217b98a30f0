/*
 * Detects an installed COM component through HKEY_CLASSES_ROOT and creates its objects by ProgID.
 * IsInstalled marks the component installed as soon as its base ProgID key exists. It then reads
 * the current version from the default value of a child key and adds every supported model whose
 * own versioned ProgID key also exists. Create() builds the object from the base ProgID.
 * Create(string) builds it from a prefix plus the model name, but only after
 * IsApplicationSupported accepts the name.
 */
namespace KCAEKJPANKNPIMNJPLKLHALKLCOLOJNHNEJL
{
    using System;

    using Microsoft.Win32;

    public class LGKMFLCIMMIHBDENCNKFPKNJIHGBHPBEBIEP : InstallationInfoBase
    {
        public LGKMFLCIMMIHBDENCNKFPKNJIHGBHPBEBIEP() : base()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();

            this.supportedVersionInfo.Add(
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x414A),
                1095499810
                );
            this.supportedVersionInfo.Add(
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x4152),
                1095499811
                );
        }

        public override bool IsInstalled
        {
            get
            {
                // Once true, the flag is never recomputed, so models registered later are not
                // picked up by this instance.
                if (!this.isInstalled)
                {
                    RegistryKey registrySoftware =
                        Registry.ClassesRoot.OpenSubKey(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x415A), false);

                    if (registrySoftware != null)
                    {
                        // The flag is set from the base key alone, before any version is matched,
                        // so it can be true while installedVersionInfo stays empty.
                        this.isInstalled = true;

                        RegistryKey registryPath =
                                registrySoftware.OpenSubKey(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x4180), false);
                        registrySoftware.Close();

                        if (registryPath != null)
                        {
                            // Passing an empty name reads the key's default value.
                            Object val = registryPath.GetValue("");
                            registryPath.Close();

                            string progId = val.ToString();

                            // The version is the text after the last dot: for "A.B.7" it is "7".
                            // With no dot, LastIndexOf gives -1 and Substring(0) keeps the whole
                            // string.
                            this.currentVersion =
                                progId.Substring(progId.LastIndexOf('.') + 1);

                            // A version not listed in supportedVersionInfo still becomes
                            // currentVersion but adds nothing to installedVersionInfo.
                            if (this.supportedVersionInfo.ContainsKey(this.currentVersion))
                            {
                                this.installedVersionInfo.Add(
                                    this.currentVersion,
                                    this.supportedVersionInfo[this.currentVersion]
                                    );
                            }

                            // This loop runs only when the child key exists, and it skips the
                            // version already added above, so each model appears at most once.
                            foreach (string key in this.supportedVersionInfo.Keys)
                            {
                                // The prefix is the same one Create(string) uses, so each key
                                // probed here is the ProgID that Create(string) would instantiate
                                // for that model.
                                string sProgId = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x4190) + key;
                                registrySoftware = Registry.ClassesRoot.OpenSubKey(sProgId, false);

                                if (registrySoftware != null
                                    && !this.installedVersionInfo.ContainsKey(key))
                                {
                                    this.installedVersionInfo.Add(
                                        key,
                                        this.supportedVersionInfo[key]
                                        );
                                }
                            }
                        }
                    }
                }
                return this.isInstalled;
            }
        }

        /// <summary>
        /// The model name is appended to the ProgID prefix, so only names accepted by
        /// IsApplicationSupported reach CreateInstance.
        /// </summary>
        public override object Create(string supportDeviceName)
        {
            object comObject = null;
            if (IsApplicationSupported(supportDeviceName))
            {
                // Type.GetTypeFromProgID returns null for an unregistered ProgID, which makes
                // CreateInstance throw ArgumentNullException. Unlike Create(), this overload never
                // reads IsInstalled.
                comObject = Activator.CreateInstance(
                    Type.GetTypeFromProgID(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x4190) + supportDeviceName)
                    );
            }
            return comObject;
        }

        public override object Create()
        {
            object comObject = null;
            if (this.IsInstalled)
            {
                // The base ProgID is the same key whose existence IsInstalled checks under
                // HKEY_CLASSES_ROOT.
                comObject = Activator.CreateInstance(
                    Type.GetTypeFromProgID(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x415A))
                    );
            }
            return comObject;
        }
    }
}
