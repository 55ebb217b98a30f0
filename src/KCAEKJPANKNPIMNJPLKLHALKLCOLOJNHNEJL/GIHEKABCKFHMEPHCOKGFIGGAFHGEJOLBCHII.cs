/*
 * Detects which of three supported models is present by reading the registry under
 * HKEY_LOCAL_MACHINE and then confirming a file on disk. The constructor fills
 * supportedVersionInfo with a number for each model and suggestedVersionInfo with the registry
 * subkey to probe for that model. IsInstalled walks suggestedVersionInfo and follows each subkey
 * to its last child key. It reads a path value there and checks that a file exists under that
 * path. Each confirmed model is copied into installedVersionInfo and becomes currentVersion, and a
 * true result is cached.
 */
namespace KCAEKJPANKNPIMNJPLKLHALKLCOLOJNHNEJL
{
    using System;
    using System.IO;

    using Microsoft.Win32;

    public class GIHEKABCKFHMEPHCOKGFIGGAFHGEJOLBCHII : InstallationInfoBase
    {
        public GIHEKABCKFHMEPHCOKGFIGGAFHGEJOLBCHII() : base()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();

            this.supportedVersionInfo.Add(
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3D96),
                1095499799
                );
            // suggestedVersionInfo maps each model key to the registry subkey that
            // is probed for it; it must use the same keys as supportedVersionInfo,
            // which is indexed with them later.
            this.suggestedVersionInfo.Add(
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3D96),
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3DA2)
                );

            this.supportedVersionInfo.Add(
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3DB0),
                1095499800
                );
            this.suggestedVersionInfo.Add(
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3DB0),
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3DBC)
                );

            this.supportedVersionInfo.Add(
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3DCA),
                1095499801
                );
            this.suggestedVersionInfo.Add(
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3DCA),
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3DD6)
                );
        }

        public override bool IsInstalled
        {
            get
            {
                // Once a scan has found a model, the cached true is returned without touching the
                // registry; while the flag is false, every read repeats the scan.
                if (!this.isInstalled)
                {
                    // The root key is opened read-only; if it does not exist, the method returns
                    // false and leaves isInstalled unchanged.
                    RegistryKey localMachine = Registry.LocalMachine.OpenSubKey(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3DE4), false);
                    if (localMachine != null)
                    {
                        // Each probe has its own try, so a failure on one model skips only that
                        // model. For example, when the path value is absent, ToString is called on
                        // null and the catch moves on to the next key.
                        foreach (string key in this.suggestedVersionInfo.Keys)
                        {
                            try
                            {
                                string value = this.suggestedVersionInfo[key];
                                RegistryKey localMachineSubKey = localMachine.OpenSubKey(value, false);
                                // Models already in installedVersionInfo are skipped, which keeps
                                // one entry per model across repeated scans.
                                if (localMachineSubKey != null && !this.installedVersionInfo.ContainsKey(key))
                                {
                                    if (localMachineSubKey.SubKeyCount > 0)
                                    {
                                        // Only the last name in the array from GetSubKeyNames is
                                        // examined; with three child keys the index is SubKeyCount
                                        // - 1 = 2, and the first two children are ignored.
                                        string lastGuidString = localMachineSubKey.GetSubKeyNames().GetValue(localMachineSubKey.SubKeyCount - 1).ToString();
                                        if (lastGuidString != null)
                                        {
                                            RegistryKey localMachineGuidSubKey = localMachineSubKey.OpenSubKey(lastGuidString);
                                            if (localMachineGuidSubKey != null)
                                            {
                                                // The value read here is used as a path prefix: the
                                                // second string is appended directly, with no
                                                // separator added, before File.Exists checks the
                                                // result.
                                                string pathName = localMachineGuidSubKey.GetValue(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3E1A)).ToString();
                                                localMachineGuidSubKey.Close();
                                                if (File.Exists(pathName + CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3E2E)))
                                                {
                                                    // Every confirmed model overwrites currentVersion,
                                                    // so after the loop it names the last match in the
                                                    // dictionary's enumeration order, while
                                                    // installedVersionInfo keeps all matches.
                                                    this.currentVersion = key;
                                                    this.installedVersionInfo.Add(key, this.supportedVersionInfo[key]);
                                                }
                                            }
                                        }
                                        localMachineSubKey.Close();
                                    }
                                }
                            }
                            catch (Exception)
                            { }
                        }
                        localMachine.Close();
                        // The flag turns true only when at least one model was confirmed; with
                        // none it stays false, and the next read scans again.
                        this.isInstalled = (this.installedVersionInfo.Count > 0);
                    }
                }
                return this.isInstalled;
            }
        }
    }
}
