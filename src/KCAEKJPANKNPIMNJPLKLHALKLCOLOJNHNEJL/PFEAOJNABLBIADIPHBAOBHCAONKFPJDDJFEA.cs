/*
 * Detects which one of six supported models is installed. It matches a single registry value under
 * HKEY_LOCAL_MACHINE against a table of expected strings, then confirms a file on disk. The
 * constructor pairs each model key with a number in supportedVersionInfo and with the expected
 * string in suggestedVersionInfo, using the same key for both. IsInstalled compares the registry
 * value with each expected string and checks that a path value plus a suffix names an existing
 * file. On the first confirmed match, it records that model in installedVersionInfo and
 * currentVersion, stops, and caches a true result.
 */
namespace KCAEKJPANKNPIMNJPLKLHALKLCOLOJNHNEJL
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    using Microsoft.Win32;

    public class PFEAOJNABLBIADIPHBAOBHCAONKFPJDDJFEA : InstallationInfoBase
    {
        public PFEAOJNABLBIADIPHBAOBHCAONKFPJDDJFEA() : base()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();

            // The first three key arguments are the same ones GIHEKABCKFHMEPHCOKGFIGGAFHGEJOLBCHII
            // uses, but the numbers and expected strings paired with them here differ.
            this.supportedVersionInfo.Add(
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3D96),
                1095499804
                );
            this.suggestedVersionInfo.Add(
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3D96),
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3F4A)
                );

            this.supportedVersionInfo.Add(
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3DB0),
                1095499805
                );
            this.suggestedVersionInfo.Add(
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3DB0),
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3F84)
                );

            this.supportedVersionInfo.Add(
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3DCA),
                1095499806
                );
            this.suggestedVersionInfo.Add(
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3DCA),
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3FBE)
                );

            this.supportedVersionInfo.Add(
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3FF8),
                1095499807
                );
            this.suggestedVersionInfo.Add(
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3FF8),
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x4004)
                );

            this.supportedVersionInfo.Add(
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x403E),
                1095499808
                );
            this.suggestedVersionInfo.Add(
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x403E),
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x404A)
                );

            this.supportedVersionInfo.Add(
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x4084),
                1095499809
                );
            this.suggestedVersionInfo.Add(
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x4084),
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x4090)
                );
        }

        public override bool IsInstalled
        {
            get
            {
                // Once true, the cached result is returned; while false, the registry is read on
                // every call.
                if (!this.isInstalled)
                {
                    RegistryKey localMachine =
                        Registry.LocalMachine.OpenSubKey(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x40CA), false);

                    if (localMachine != null)
                    {
                        // Only this one value decides which model is considered; if it is absent,
                        // no model matches and the flag stays false.
                        Object oMonikers =
                            localMachine.GetValue(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3A64));

                        if (oMonikers != null)
                        {
                            string sMonikers = oMonikers.ToString();
                            // The registry value must equal an expected string exactly, by ordinal
                            // comparison. A match that fails the file check does not stop the
                            // loop, so another model with the same expected string could still be
                            // tried.
                            foreach (KeyValuePair<string, string> pair in this.suggestedVersionInfo)
                            {
                                // Indexing suggestedVersionInfo with pair.Key yields pair.Value,
                                // the expected string for this model.
                                if (this.suggestedVersionInfo[pair.Key] == sMonikers)
                                {
                                    // This value is read from the same key as the compared value.
                                    // Its text is used as a path prefix, and the suffix is
                                    // appended directly with no separator.
                                    Object displayNameObject =
                                        localMachine.GetValue(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3E1A));

                                    if (displayNameObject != null
                                        && File.Exists(displayNameObject.ToString()
                                        + CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x4124)))
                                    {
                                        this.currentVersion =
                                            pair.Key;
                                        this.installedVersionInfo.Add(
                                            pair.Key,
                                            this.supportedVersionInfo[pair.Key]
                                            );
                                        // Breaking after the first confirmed match limits
                                        // installedVersionInfo to at most one entry from this
                                        // scan.
                                        break;
                                    }
                                }
                            }
                        }
                        localMachine.Close();
                        // The flag is cached as true only when that one match was confirmed;
                        // otherwise the next read scans again.
                        this.isInstalled
                            = (this.installedVersionInfo.Count > 0);
                    }
                }
                return this.isInstalled;
            }
        }
    }
}
