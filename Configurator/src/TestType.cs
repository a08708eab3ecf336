/*
 * Defines a fixed registry of machine test kinds, each pairing an integer index and a display name
 * with an optional stat delegate and an optional test delegate from MachineTests. Every instance
 * is created by the static fields at type initialization, and the constructor adds it to the
 * shared Values dictionary, so lookups only work once the type has been initialized. Implicit
 * conversions move between a TestType, its int index and its display name, resolving ints and
 * names through Values. Callers read StatAction or TestAction to run a delegate on a
 * TestParameters, and use HasStatAction or HasTestAction to tell whether a real delegate was
 * supplied.
 */
using System;
using System.Collections.Generic;

namespace Configurator {

    /// <summary>
    /// Instances come only from the static fields below or from subclasses, since the constructor
    /// is protected; each one registers itself by index on construction.
    /// </summary>
    public class TestType {

        /// <summary>
        /// Keyed by index and filled by the constructor. It must stay declared above the static
        /// TestType fields, because static initializers run in textual order; if it came later, it
        /// would still be null when the first constructor runs Values.Add, and type initialization
        /// would fail.
        /// </summary>
        public static readonly IDictionary<int, TestType> Values = new Dictionary<int, TestType>();

        protected int _index;
        /// <summary>
        /// Display name returned by ToString and used by the string conversion for lookup and by
        /// Sort for ordering.
        /// </summary>
        protected String Name;
        /// <summary>
        /// Either delegate may be null; the properties below replace null with a MachineTests
        /// default, and the Has properties expose whether a delegate was really given.
        /// </summary>
        protected ProcessAction _statAction, _testAction;

        /// <summary>
        /// Both the stat and test steps share this shape: they take the test's parameters and hand
        /// back a TestParameters.
        /// </summary>
        public delegate TestParameters ProcessAction(TestParameters test);

        /// <summary>
        /// Each index must be unique, because the constructor uses Dictionary.Add, and a duplicate
        /// would throw during type initialization and leave the whole type unusable. Some kinds
        /// supply only a stat delegate (the Info ones), some only a test delegate, and some pass
        /// the same method for both. Index 69 is declared among the low numbers, so declaration
        /// order does not follow index order.
        /// </summary>
        public static readonly TestType
            AlwaysFalse = new TestType(0, "Always False", MachineTests.AlwaysFalse, MachineTests.AlwaysFalse),
            UserRegKey = new TestType(1, "User Registry Key", null, MachineTests.UserRegKeyExists),
            FileExists = new TestType(2, "File Exists", null, MachineTests.FileExists),
            InstalledApp = new TestType(3, "Application Installed", null, MachineTests.AppInstalled),
            FolderExists = new TestType(4, "Folder Exists", null, MachineTests.FolderExists),
            VersionAppEq = new TestType(5, "Application Version Equal",
                                        MachineTests.AppVersion, MachineTests.VersionAppEq),
            VersionAppGte = new TestType(6, "Application Version Greater Than or Equal",
                                         MachineTests.AppVersion, MachineTests.VersionAppGte),
            LocationApp = new TestType(7, "Application install location",
                                       MachineTests.AppLocation, MachineTests.AppLocationEq),
            OsBitness = new TestType(8, "Operating System Bitness",
                                     MachineTests.BitnessValue, MachineTests.OsBitnessEq),
            Md5File = new TestType(9, "File MD5 Digest", MachineTests.FileMd5, MachineTests.FileMd5Eq),
            LmRegKey = new TestType(10, "Local Machine Registry Key", null, MachineTests.LmRegKeyExists),
            ProcessRunning = new TestType(11, "Process Running",
                                          MachineTests.ProcessRunningStat, MachineTests.ProcessRunning),
            EnvironmentVar = new TestType(12, "Environment Variable",
                                                     MachineTests.EnvironmentVar, MachineTests.PathValue),
            FileVersion = new TestType(13, "File Version",
                                       MachineTests.FileVersion, MachineTests.FileVersionEq),
            FileVersionGte = new TestType(69, "File Version Greater or Equal",
                                           MachineTests.FileVersionGte, MachineTests.FileVersionGte),
            ProductVersion = new TestType(14, "Product Version",
                                            MachineTests.ProductVersion, MachineTests.ProductVersionEq),
            OsVersion = new TestType(15, "Operating System Version",
                                     MachineTests.OsName, MachineTests.OsVersionEq),
            OsServicePack = new TestType(16, "Operating System Service Pack (test as >=)",
                                         MachineTests.OsServicePackName, MachineTests.OsServicePackGte),
            ShareMap = new TestType(17, "Network Share Map", MachineTests.NetworkMapping, MachineTests.CompareShareMap),
            ScreenWidth = new TestType(19, "Horizontal Screen Resolution",
                                       MachineTests.ScreenWidth, MachineTests.ScreenWidthGte),
            ScreenHeight = new TestType(20, "Vertical Screen Resolution",
                                        MachineTests.ScreenHeight, MachineTests.ScreenHeightGte),
            FileSize = new TestType(21, "File Size", MachineTests.FileSize, MachineTests.FileSizeGte),
            DriveSpaceAvailable = new TestType(22, "Free Drive Space", MachineTests.FreeDriveSpace, MachineTests.FreeDriveSpaceGte),
            TotalRam = new TestType(23, "Total System RAM", MachineTests.TotalMemory, MachineTests.TotalMemoryGte),
            TotalPageFile = new TestType(24, "Page File Size", MachineTests.TotalPagingFile, MachineTests.PageFileGte),
            NumberOfSeatsGt = new TestType(25, "Number of Seats Greater Than",
                                          MachineTests.UserSeatsValue, MachineTests.UserSeatsGt),
            NumberOfSeatsEq = new TestType(26, "Number of Seats Equal",
                                          MachineTests.UserSeatsValue, MachineTests.UserSeatsEq),
            SqlQuery = new TestType(27, "SQL Query", MachineTests.SqlQueryValue, MachineTests.SqlValueCompare),
            SqlConnect = new TestType(28, "SQL Connection", null, MachineTests.SqlConnected),
            ComPorts = new TestType(29, "COM Ports", MachineTests.InstalledComPorts, MachineTests.ComPortsGte),
            RemoteTcpPortOpen = new TestType(30, "Remote TCP Port Open", MachineTests.OpenPort, MachineTests.RemotePortOpen),
            ServiceRunning = new TestType(31, "Service Running", MachineTests.SystemServiceStatus, MachineTests.SystemServiceRunning),
            SystemDateAndVersion = new TestType(35, "Info System BIOS",
                                                MachineTests.SystemBiosInfo, null),
            UacStatus = new TestType(36, "User Account Control (UAC) Status", MachineTests.UacStatus,
                                     MachineTests.UacEnabled),
            InfoProcessor = new TestType(37, "Info Processor",
                                         MachineTests.ProcessorInfo, null),
            InfoVideo = new TestType(38, "Info Video Adapters",
                                     MachineTests.VideoInfo, null),
            OsEdition = new TestType(39, "Operating System Edition", MachineTests.OsEdition,
                                     MachineTests.OsEditionCompare),
            VideoMemory = new TestType(40, "Video Memory",
                                       MachineTests.VideoMemory, MachineTests.VideoMemoryGte),
            InfoNetwork = new TestType(41, "Info Network Configuration",
                                       MachineTests.NetworkInfo, null),
            InfoOs = new TestType(42, "Info Operating System",
                                  MachineTests.OsInfo, null),
            InfoNetAdapters = new TestType(43, "Info Network Adapters",
                                           MachineTests.NetAdapterInfo, null),
            InfoDiskDrive = new TestType(44, "Info Disk Drive",
                                         MachineTests.DiskInfo, null),
            InfoLogicalDisk = new TestType(45, "Info Logical Disk",
                                           MachineTests.LogicalDiskInfo, null),
            InfoEncryptedVolume = new TestType(46, "Info Encrypted Volume", MachineTests.EncryptedVolumeInfo, null),
            InfoServerFeatures = new TestType(47, "Info Server Features",
                                              MachineTests.ServerFeatureInfo, null),
            InfoWmiGeneric = new TestType(49, "Generic WMI Retrieve",
                                              MachineTests.WmiInfoStat, null),
            NetworkSpeed = new TestType(48, "Network Speed", MachineTests.NetworkSpeedStat,
                                        MachineTests.NetworkSpeedMbpsGte),
            CpuCores = new TestType(50, "CPU Cores", MachineTests.MaxCpuCores, MachineTests.CpuCoresGte),
            CpuCount = new TestType(51, "CPU Count", MachineTests.CpuCount, MachineTests.CpuCountGte),
            CpuSpeed = new TestType(52, "CPU Speed", MachineTests.MaxCpuSpeed, MachineTests.CpuSpeedGte),
            CpuLogicalProc = new TestType(53, "CPU Logical Processors", MachineTests.MaxCpuLogicalProc,
                                          MachineTests.CpuLogicalProcGte),
            WmiDeviceCount = new TestType(54, "Generic WMI Device Count",
                                          MachineTests.DeviceCount, null),
            WmiValueContains = new TestType(55, "Generic WMI Value Find",
                                            null, MachineTests.WmiValueContains),
            ServerFeature = new TestType(56, "Server Feature",
                                         null, MachineTests.ServerFeatureEq),
            InfoAntiVirus = new TestType(57, "Info Anti Virus", MachineTests.AntiVirusInfo, null),
            InfoAntiSpyware = new TestType(58, "Info Anti Spyware", MachineTests.AntiSpywareInfo, null),
            InfoFirewall = new TestType(59, "Info Firewall", MachineTests.FirewallInfo, null),
            FirewallIsEnabled = new TestType(60, "Firewall Enabled", MachineTests.FirewallStatus,
                                             MachineTests.FirewallEnabled),
            WinVersionRaw = new TestType(61, "Raw Windows Version Information", MachineTests.WinVerRaw, null),
            HyperThreading = new TestType(62, "HyperThreading",
                                          MachineTests.HyperThreadingStat, MachineTests.HyperThreadingExists),
            WmiValueGte = new TestType(63, "WMI Value Greater or Equal",
                                            null, MachineTests.WmiValueGte),
            ProcessList = new TestType(64, "Info Process List",
                                          MachineTests.ProcessListInfo, null),
            ProcessElevated = new TestType(65, "Is This Process Elevated",
                                              MachineTests.IsElevated, MachineTests.IsElevated),
            WinEditionEq = new TestType(66, "Windows Edition ",
                                              MachineTests.OsEditionEq, MachineTests.OsEditionEq),
            InternetConnected = new TestType(67, "Connect to Internet for Web calls",
                                              MachineTests.WebPageResponse, MachineTests.WebPageResponse),
            PingApi = new TestType(68, "Licensing API Ping Call",
                                              MachineTests.PingApi, MachineTests.PingApi);

        /// <summary>
        /// Sets the Index property rather than the _index field, then registers the instance under
        /// that index, so construction and registration happen together.
        /// </summary>
        protected TestType(int index, String name, ProcessAction stat, ProcessAction test) {
            Index = index;
            Name = name;
            _statAction = stat;
            _testAction = test;
            Values.Add(index, this);
        }

        public ProcessAction StatAction {

            // Falls back to MachineTests.NoStatAction when no stat delegate was given, so callers
            // can invoke the result without a null check.
            get { return _statAction ?? MachineTests.NoStatAction; }
        }

        public ProcessAction TestAction {

            // Same fallback as StatAction, here to MachineTests.NoTestAction; for example, InfoOs
            // was built with a null test delegate and gets this default.
            get { return _testAction ?? MachineTests.NoTestAction; }
        }

        public bool HasStatAction {

            // Checks the field itself, so it reports false even though StatAction still returns
            // the default action.
            get { return _statAction != null; }
        }

        public bool HasTestAction {

            get { return _testAction != null; }
        }

        /// <summary>
        /// Publicly settable, but changing it does not re-key Values: the instance stays stored
        /// under its original index while the int conversion reports the new value.
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// Lets a TestType be used where an int is expected, e.g. FileExists converts to 2; null
        /// converts to -1, which none of the registered kinds uses.
        /// </summary>
        public static implicit operator int(TestType testType) {

            return testType == null ? -1 : testType.Index;
        }

        /// <summary>
        /// Gives a readable label even for unregistered numbers: GetName(2) returns "File Exists",
        /// while GetName(18) returns "Invalid Test Type: 18", since no kind is built with 18.
        /// </summary>
        public static String GetName(int index) {
            TestType tt;
            return !Values.TryGetValue(index, out tt) ? ("Invalid Test Type: " + index) : tt.ToString();
        }

        /// <summary>
        /// Unknown indexes yield null instead of throwing, so callers converting stored ints must
        /// check for null; for example, 5 converts to VersionAppEq.
        /// </summary>
        public static implicit operator TestType(int index) {

            TestType tt;
            return Values.TryGetValue(index, out tt) ? tt : null;
        }

        public override String ToString() {
            return Name;
        }

        /// <summary>
        /// Mirrors the int conversion's null handling, but yields a null string rather than a
        /// sentinel.
        /// </summary>
        public static implicit operator string (TestType testType) {
            return testType == null ? null : testType.ToString();
        }

        /// <summary>
        /// Resolves a display name to its registered instance; a null name gives null.
        /// </summary>
        public static implicit operator TestType(string name) {

            if (name == null) {
                return null;
            }

            // Linear scan over Values, comparing names case-insensitively under the current
            // culture, so "file exists" matches FileExists. Names must otherwise match exactly,
            // including WinEditionEq's trailing space.
            foreach (var kvp in Values) {
                if (kvp.Value.Name.Equals(name, StringComparison.CurrentCultureIgnoreCase)) {
                    // Returns the int index, which the int-to-TestType conversion turns back into
                    // the same registered instance.
                    return kvp.Value.Index;
                }
            }

            // No registered name matched, so the caller gets null rather than an exception.
            return null;
        }

        public static List<KeyValuePair<int, TestType>> Sort() {
            // Copies the pairs into a new list so sorting never reorders or alters the shared
            // Values dictionary.
            var list = new List<KeyValuePair<int, TestType>>(Values);
            // Orders by display name with culture-sensitive string comparison, e.g. "Always False"
            // sorts before "Application Installed"; a new list is built on every call.
            list.Sort(
                (firstPair, secondPair) => firstPair.Value.Name.CompareTo(secondPair.Value.Name));
            return list;
        }

    }

}
