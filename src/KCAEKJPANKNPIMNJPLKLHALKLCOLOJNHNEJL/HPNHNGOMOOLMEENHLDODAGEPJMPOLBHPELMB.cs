/*
 * Detects a single supported model by reading two values from one HKEY_LOCAL_MACHINE key and
 * checking whether either value starts with the model's key string. The constructor registers that
 * one model in supportedVersionInfo. IsInstalled records a match in installedVersionInfo and
 * currentVersion, and caches a true result so later reads skip the registry.
 */
namespace KCAEKJPANKNPIMNJPLKLHALKLCOLOJNHNEJL
{
    using System;
    using System.Collections.Generic;

    using Microsoft.Win32;

    public class HPNHNGOMOOLMEENHLDODAGEPJMPOLBHPELMB : InstallationInfoBase
    {
        public HPNHNGOMOOLMEENHLDODAGEPJMPOLBHPELMB() : base()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();

            this.supportedVersionInfo.Add(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3E44),
                1095499803);
        }

        public override bool IsInstalled
        {
            get
            {
                // While the flag is false, the registry is read again on every call.
                if (!this.isInstalled)
                {
                    RegistryKey localMachine = Registry.LocalMachine.OpenSubKey(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3E50), false);

                    if (localMachine != null)
                    {
                        foreach (string key in this.supportedVersionInfo.Keys)
                        {
                            // Both values are read inside the loop from the same key and do not
                            // depend on the loop variable, so every model is compared against the
                            // same two strings.
                            Object systemComponentObject =
                                localMachine.GetValue(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3EFA));
                            Object displayNameObject =
                                localMachine.GetValue(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3F22));

                            bool keyFound = false;
                            // A match on either value is enough. StartsWith with a string argument
                            // compares culture-sensitively, so a value "Xyz 2" matches a key
                            // "Xyz".
                            if (systemComponentObject != null && systemComponentObject.ToString().StartsWith(key))
                            {
                                keyFound = true;
                            }
                            if (displayNameObject != null && displayNameObject.ToString().StartsWith(key))
                            {
                                keyFound = true;
                            }

                            if (keyFound)
                            {
                                // The previous model is removed before the new one is added, so
                                // installedVersionInfo holds at most one entry from this scan, and
                                // currentVersion names it.
                                if (this.currentVersion != null)
                                {
                                    this.installedVersionInfo.Remove(
                                        this.currentVersion
                                        );
                                }
                                this.installedVersionInfo.Add(
                                    key,
                                    this.supportedVersionInfo[key]
                                    );
                                this.currentVersion = key;
                            }
                        }
                        localMachine.Close();
                        // The flag is cached as true only when a model matched; when the root key
                        // is absent, the flag is not touched at all.
                        this.isInstalled
                            = (this.installedVersionInfo.Count > 0);
                    }
                }
                return this.isInstalled;
            }
        }
    }
}
