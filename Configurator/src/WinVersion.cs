using System;
using Microsoft.Win32;

namespace WindowsInfo
{
    /// <summary>
    /// The running Windows' name, edition and service pack, read once when the instance is made
    /// from HKLM\SOFTWARE\Microsoft\Windows NT\CurrentVersion. A missing key or value reads as an
    /// empty string.
    /// </summary>
    public class WinVersion
    {
        private const string CurrentVersionKey = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion";

        private readonly string _name;
        private readonly string _edition;
        private readonly string _servicePack;

        public WinVersion()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(CurrentVersionKey))
            {
                string productName = Read(key, "ProductName");
                _edition = Read(key, "EditionID");
                _servicePack = Read(key, "CSDVersion");
                // ProductName carries the edition at its end ("Windows 7 Professional"); the name
                // is what stands before it ("Windows 7").
                _name = _edition.Length > 0 && productName.EndsWith(" " + _edition, StringComparison.OrdinalIgnoreCase)
                            ? productName.Substring(0, productName.Length - _edition.Length - 1)
                            : productName;
            }
        }

        public string Name
        {
            get { return _name; }
        }

        public string Edition
        {
            get { return _edition; }
        }

        public string ServicePack
        {
            get { return _servicePack; }
        }

        private static string Read(RegistryKey key, string valueName)
        {
            return key == null ? string.Empty : Convert.ToString(key.GetValue(valueName));
        }
    }
}
