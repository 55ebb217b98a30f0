/*
 * Detects which of four supported models is present by checking for a registry subkey named after
 * each model under one HKEY_LOCAL_MACHINE key. When a model is found, it creates a COM object from
 * a fixed ProgID. IsInstalled fills installedVersionInfo and currentVersion and caches a true
 * result. Both Create overloads go through IsInstalled, so the first Create call may trigger the
 * registry scan.
 */
namespace KCAEKJPANKNPIMNJPLKLHALKLCOLOJNHNEJL
{
    using System;
    using System.Collections.Generic;

    using Microsoft.Win32;

    /// <summary>
    /// Supported models are keyed by name in supportedVersionInfo; each key present
    /// under the vendor registry key is copied into installedVersionInfo.
    /// </summary>
    public class KLDACGNNPHICBOKLKLLHHHLCDMDACCIFEHNJ : InstallationInfoBase
    {
        public KLDACGNNPHICBOKLKLLHHHLCDMDACCIFEHNJ() : base()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            this.supportedVersionInfo.Add(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3D12), 1095499797);
            this.supportedVersionInfo.Add(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3D1C), 1095499798);
            this.supportedVersionInfo.Add(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3D26), 1095499795);
            this.supportedVersionInfo.Add(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3D32), 1095499796);
        }

        public override bool IsInstalled
        {
            get
            {
                if (!this.isInstalled)
                {
                    // OpenSubKey with only a name opens the key read-only; a missing key yields
                    // null, and the method returns false.
                    RegistryKey localMachine = Registry.LocalMachine.OpenSubKey(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3D3E));
                    if (localMachine != null)
                    {
                        foreach (string key in this.supportedVersionInfo.Keys)
                        {
                            RegistryKey localMachineSubKey = localMachine.OpenSubKey(key);
                            // The child key is only tested for existence and closed at once; no
                            // values are read from it.
                            if (localMachineSubKey != null &&
                                !this.installedVersionInfo.ContainsKey(key))
                            {
                                localMachineSubKey.Close();
                                // Because the previous currentVersion is removed before each add,
                                // only the last model found in the dictionary's enumeration order
                                // stays in installedVersionInfo. With keys A and B both present, A
                                // is added, then removed when B is added.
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
                        // The flag becomes true only when a model subkey was found; otherwise the
                        // next read scans again.
                        this.isInstalled
                            = (this.installedVersionInfo.Count > 0);
                    }
                }
                return this.isInstalled;
            }
        }

        public override object Create(string objectName)
        {
            // objectName only gates creation; the object returned is the same one Create() builds
            // for any accepted name.
            if (this.IsApplicationSupported(objectName))
            {
                return this.Create();
            }
            else
            {
                return null;
            }
        }

        public override object Create()
        {
            object comObject = null;
            // Reading IsInstalled here runs the registry scan if no scan has yet succeeded; when
            // nothing is installed, null is returned.
            if (this.IsInstalled)
            {
                // Type.GetTypeFromProgID returns null when the ProgID is not registered, and
                // Activator.CreateInstance then throws ArgumentNullException instead of returning
                // null.
                comObject = Activator.CreateInstance(
                    Type.GetTypeFromProgID(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(0x3D7C))
                    );
            }
            return comObject;
        }
    }
}
