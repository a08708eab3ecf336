/*
 * Answers registry questions under HKCU and HKLM. Key checks only ask whether OpenSubKey finds the
 * path. Application checks search the Uninstall entries by display name through AppValue. The UAC
 * and firewall checks read a DWORD switch through LmSwitch. A reader that throws, such as one for
 * a missing switch key or for an application that must exist, ends as a failed row from Test or
 * Stat rather than escaping.
 */
using System;
using Microsoft.Win32;

namespace Configurator
{
    /// <summary>
    /// Checks that read the registry: keys, installed applications and the UAC and firewall
    /// switches.
    /// </summary>
    public static partial class MachineTests
    {
        /// <summary>
        /// Searched in this order, so when an application appears under both keys, the entry under
        /// the first key gives the value.
        /// </summary>
        private static readonly string[] UninstallKeys =
            {
                @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall",
                @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall"
            };

        private const string UacKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Policies\System";
        private const string FirewallKey =
            @"SYSTEM\CurrentControlSet\Services\SharedAccess\Parameters\FirewallPolicy\StandardProfile";
        private const string Enabled = "Enabled";

        public static TestParameters UserRegKeyExists(TestParameters tp)
        {
            return TestExists(tp, () => KeyExists(Registry.CurrentUser, tp.Check));
        }

        public static TestParameters LmRegKeyExists(TestParameters tp)
        {
            return TestExists(tp, () => KeyExists(Registry.LocalMachine, tp.Check));
        }

        public static TestParameters AppInstalled(TestParameters tp)
        {
            // mustExist is false here, so an application that is not installed gives Not found
            // rather than a failed row holding an exception message.
            return TestExists(tp, () => AppValue(tp.Check, "DisplayName", false) != null);
        }

        public static TestParameters AppVersion(TestParameters tp)
        {
            return Stat(tp, "DisplayVersion", () => AppValue(tp.Check, "DisplayVersion", true));
        }

        public static TestParameters VersionAppEq(TestParameters tp)
        {
            return Test(tp, () => AppValue(tp.Check, "DisplayVersion", true),
                        version => CompareVersions(version, tp.Data) == 0);
        }

        public static TestParameters VersionAppGte(TestParameters tp)
        {
            return Test(tp, () => AppValue(tp.Check, "DisplayVersion", true),
                        version => CompareVersions(version, tp.Data) >= 0);
        }

        public static TestParameters AppLocation(TestParameters tp)
        {
            return Stat(tp, "InstallLocation", () => AppValue(tp.Check, "InstallLocation", true));
        }

        public static TestParameters AppLocationEq(TestParameters tp)
        {
            // Unlike the version checks, this one takes the expected location from Value, not from
            // Data.
            return Test(tp, () => AppValue(tp.Check, "InstallLocation", true),
                        location => SameText(location, tp.Value));
        }

        public static TestParameters UacStatus(TestParameters tp)
        {
            return Stat(tp, "UAC", () => LmSwitch(UacKey, "EnableLUA"));
        }

        public static TestParameters UacEnabled(TestParameters tp)
        {
            return Test(tp, () => LmSwitch(UacKey, "EnableLUA"), status => status == Enabled);
        }

        public static TestParameters FirewallStatus(TestParameters tp)
        {
            return Stat(tp, "Firewall", () => LmSwitch(FirewallKey, "EnableFirewall"));
        }

        public static TestParameters FirewallEnabled(TestParameters tp)
        {
            return Test(tp, () => LmSwitch(FirewallKey, "EnableFirewall"), status => status == Enabled);
        }

        private static bool KeyExists(RegistryKey hive, string path)
        {
            // OpenSubKey gives null for a missing path, and using accepts null, so a missing key
            // reads as false without throwing.
            using (RegistryKey key = hive.OpenSubKey(path))
                return key != null;
        }

        /// <summary>
        /// Reads valueName from the Uninstall entry whose DisplayName equals displayName, looking
        /// at the 64-bit entries first and then their Wow6432Node twins. An application that is not
        /// installed gives null, or throws when mustExist is set.
        /// </summary>
        private static string AppValue(string displayName, string valueName, bool mustExist)
        {
            foreach (string uninstallPath in UninstallKeys)
            {
                using (RegistryKey uninstall = Registry.LocalMachine.OpenSubKey(uninstallPath))
                {
                    // Either Uninstall key may be absent on a machine; skipping it lets the search
                    // go on to the other key.
                    if (uninstall == null)
                        continue;
                    foreach (string appKeyName in uninstall.GetSubKeyNames())
                    {
                        using (RegistryKey app = uninstall.OpenSubKey(appKeyName))
                        {
                            // Convert.ToString turns a missing value into an empty string. An
                            // entry without DisplayName therefore does not throw, and a matched
                            // entry that lacks valueName returns empty rather than null.
                            if (app != null && SameText(Convert.ToString(app.GetValue("DisplayName")), displayName))
                                return Convert.ToString(app.GetValue(valueName));
                        }
                    }
                }
            }
            // Reached when no entry under either key matched.
            if (mustExist)
                throw new InvalidOperationException("Application not installed: " + displayName);
            return null;
        }

        /// <summary>
        /// Reads a DWORD switch under HKLM: nonzero is Enabled, zero or absent is Disabled.
        /// </summary>
        private static string LmSwitch(string path, string valueName)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(path))
            {
                if (key == null)
                    throw new InvalidOperationException(@"Registry key not found: HKLM\" + path);
                // Convert.ToInt32 gives 0 for an absent value, so a missing switch reads as
                // Disabled. EnableLUA set to 1 reads as Enabled, while a value that does not
                // convert throws and fails the check.
                return Convert.ToInt32(key.GetValue(valueName)) != 0 ? Enabled : "Disabled";
            }
        }
    }
}
