/*
 * Builds a fixed catalog of 65 help entries, each keyed by a numeric index and giving hint text
 * for the Check, Data and Value inputs plus a description. Every constructor call registers its
 * new instance in the shared Values dictionary, so initializing the class fills the catalog as a
 * side effect. GetHelp then looks an entry up by index. Static fields are initialized in
 * declaration order, which is why Values has to be declared above every entry.
 */
using System.Collections.Generic;

namespace Configurator
{
    public class TestHelp
    {
        /// <summary>
        /// Key under which the constructor registered this entry; it is a public field, and
        /// assigning it later does not re-key the entry in Values.
        /// </summary>
        public int Index;
        /// <summary>
        /// Check, Data and Value hold hint text for the matching input, or the shared placeholder
        /// when the entry does not use that input.
        /// </summary>
        public string Check;
        public string Data;
        public string Value;
        public string Description;
        /// <summary>
        /// Placeholder text used for any input an entry does not take; entries such as AlwaysFalse
        /// use it for all three inputs.
        /// </summary>
        private const string blank = "Leave Blank";
        /// <summary>
        /// Must stay above every entry: static initializers run in textual order, so if this moved
        /// below them the first constructor would call Add on null and type initialization would
        /// fail. Being readonly only fixes the reference; any caller can still add or remove
        /// entries through the public dictionary.
        /// </summary>
        public static readonly IDictionary<int, TestHelp> Values = new Dictionary<int, TestHelp>();

        /// <summary>
        /// Index 0, with Check, Data and Value all set to the placeholder.
        /// </summary>
        public static readonly TestHelp AlwaysFalse = new TestHelp(0, blank, blank, blank, "A simple generic test to yield false.");
        public static readonly TestHelp UserRegKey = new TestHelp(1, "Registry Key to Verify", blank, blank, "Tests if a user registry key exists.");
        public static readonly TestHelp FileExists = new TestHelp(2, "Full path of file to test.", blank, blank, "Tests if specific file exists.");
        public static readonly TestHelp InstalledApp = new TestHelp(3, "Exact Display Name of application in program files.", blank, blank, "Tests if a specific application is installed.");
        public static readonly TestHelp FolderExists = new TestHelp(4, "Exact path of folder to test", blank, blank, "Tests if a specific folder is present on the system.");
        /// <summary>
        /// VersionAppEq and VersionAppGte use identical hint text and differ only in the comparison
        /// their descriptions state (equal versus greater or equal).
        /// </summary>
        public static readonly TestHelp VersionAppEq = new TestHelp(5, "Exact Display Name of application in program files.", "Display Version to verify", blank, "Looks for an installed application in the registry and verifies if version is equal.");
        public static readonly TestHelp VersionAppGte = new TestHelp(6, "Exact Display Name of application in program files.", "Display Version to verify", blank, "Looks for an installed application in the registry and verifies if version is greater or equal.");
        /// <summary>
        /// One of only two entries whose Value hint is not the placeholder; the other is
        /// WmiValueGte at index 63.
        /// </summary>
        public static readonly TestHelp LocationApp = new TestHelp(7, "Exact Display Name of application in program files.", blank, "Location of Application to check", "For stats, returns application location.  For test validates if application is in the designated location.");
        public static readonly TestHelp OsBitness = new TestHelp(8, "For test: 32 or 64.  Leave blank for stats.", blank, blank, "For stats will return 32 bit or 64 bit.  For test, will validate again Check value.");
        public static readonly TestHelp Md5File = new TestHelp(9, "For test: MD5 file value. Leave blank for stats.", blank, blank, "For stats, will return MD5 of file.  For test will compare file MD5 to Check value.");
        public static readonly TestHelp LmRegKey = new TestHelp(10, "Machine registry key to verify existence", blank, blank, "Tests if Local Machine registry key exists.");
        public static readonly TestHelp ProcessRunning = new TestHelp(11, "Process Name in process as appears in process list", blank, blank, "Tests if process specified in Check is running.");
        public static readonly TestHelp EnvironmentVar = new TestHelp(12, "Environment Variable name", "Value of ENV variable to compare if test.", blank, "Stats returns value of Environment variable.  Test compares value of Environment variable with Data value.");
        public static readonly TestHelp FileVersion = new TestHelp(13, "Full path to file", "Version value to compare if test.", blank, "Stats returns file version value.  Test compares for equality with value in Data.");
        public static readonly TestHelp ProductVersion = new TestHelp(14, "Full path to file", "Version value to compare if test.", blank, "Stats returns file product version.  Test compares for equality with value in Data.");
        public static readonly TestHelp OsVersion = new TestHelp(15, "For test, operating system name.  Leave blank for stats.", blank, blank, "Stats returns OS name.  Windows XP or Windows Server 2008 R2 for example.  Test compares for equality with Check value.");
        public static readonly TestHelp OsServicePack = new TestHelp(16, "For test, service pack value. Leave blank for stats. ", blank, blank, "Stats returns service pack value, Test compares for greater than or equal to Major service pack version. ");
        /// <summary>
        /// Index 17 is followed directly by 19 on the next line, so no entry exists for 18 and
        /// GetHelp(18) returns null.
        /// </summary>
        public static readonly TestHelp ShareMap = new TestHelp(17, "Path or Network Mapping", "For test, value to compare against", blank, "For Stat a given path returns a UNC path.  For example, P:\\2008 - 02 - 29 might return: \\\\networkserver\\Shares\\Photos\\2008-02-09.  For test compares against given DATA value.");
        public static readonly TestHelp ScreenWidth = new TestHelp(19, "For Test, value to compare against.", blank, blank, "Stats returns horizontal screen resolution value.  Test compares with greater than or equal to Check value.");
        public static readonly TestHelp ScreenHeight = new TestHelp(20, "For Test, value to compare against.", blank, blank, "Stats returns vertical screen resolution value.  Test compares with greater than or equal to Check value.");
        public static readonly TestHelp FileSize = new TestHelp(21, "Full path to file.", "For Test, value to compare against.", blank, "Stats returns file size.  For test compares against Data value.");
        public static readonly TestHelp DriveSpaceAvailable = new TestHelp(22, "Drive to check free space.", "For test, value in MB to compare against.", blank, "Stats returns free space in MB.  Test compares greater than or equal to Data value.");
        public static readonly TestHelp TotalRam = new TestHelp(23, "For test, value to compare against.", blank, blank, "Stats returns amount of system ram in bytes.  For test compares greater than or equal to Check value.");
        public static readonly TestHelp TotalPageFile = new TestHelp(24, "For test, value to compare against.", blank, blank, "Stats returns the size of page file in bytes.  For test compares greater than or equal to Check value.");
        public static readonly TestHelp NumberOfSeatsGt = new TestHelp(25, "For test, value to compare against.", blank, blank, "Stats returns the value of site seats on the Site tab.  Test compares greater than or equal to Check value.");
        public static readonly TestHelp NumberOfSeatsEq = new TestHelp(26, "For test, value to compare against.", blank, blank, "Stats returns the value of site seats on the Site tab.  Test compares equal to Check value.");
        public static readonly TestHelp SqlQuery = new TestHelp(27, "SQL Query to run.", "Single value to compare against query result.", blank, "Uses DB connection info on Database tab.  Stats returns value of the query.  Test compares Data value for equality against query result.");
        public static readonly TestHelp SqlConnect = new TestHelp(28, blank, blank, blank, "Uses DB connection info on Database tab.  Tests if a connection can be made to the database. ");
        public static readonly TestHelp ComPorts = new TestHelp(29, "For test, value to compare against", blank, blank, "Stats returns number of installed com ports.  For test, compares Check greater than or equal to number of installed ports.");
        public static readonly TestHelp RemoteTcpPortOpen = new TestHelp(30, "Remote host IP or name.", "Remote port to test.", blank, "Stats reports if a connection can be made.  Test returns true if connection to remote port was successful.");
        /// <summary>
        /// Index 31 is followed by 35, leaving 32, 33 and 34 without entries; GetHelp returns null
        /// for each of them.
        /// </summary>
        public static readonly TestHelp ServiceRunning = new TestHelp(31, "Service Name.", blank, blank, "Stats reports service status.  Test reports true if service is running.  Must use Service Name on properties tab not Display Name value.");
        public static readonly TestHelp SystemDateAndVersion = new TestHelp(35, blank, blank, blank, "Stats only.  Reports bios information from WMI.");
        public static readonly TestHelp UacStatus = new TestHelp(36, blank, blank, blank, "Status reports User Account Control (UAC) Status.   Test returns true if enabled.");
        public static readonly TestHelp InfoProcessor = new TestHelp(37, blank, blank, blank, "Stats only.  Reports processor information from WMI.");
        public static readonly TestHelp InfoVideo = new TestHelp(38, blank, blank, blank, "Stats only.  Reports video adapter information from WMI.");
        public static readonly TestHelp OsEdition = new TestHelp(39, "For test, value to compare against.", blank, blank, "Stats reports OS edition. Test compares OS edition to Check value.");
        public static readonly TestHelp VideoMemory = new TestHelp(40, "For test, value to compare against.", blank, blank, "Stats reports total video ram. Test compares greater than or equal to Check value.");
        public static readonly TestHelp InfoNetwork = new TestHelp(41, blank, blank, blank, "Stats only.  Reports network configuration information from WMI.");
        public static readonly TestHelp InfoOs = new TestHelp(42, blank, blank, blank, "Stats only.  Reports operating system information from WMI.");
        public static readonly TestHelp InfoNetAdapters = new TestHelp(43, blank, blank, blank, "Stats only.  Reports network adapter information from WMI.");
        public static readonly TestHelp InfoDiskDrive = new TestHelp(44, blank, blank, blank, "Stats only.  Reports disk information from WMI.");
        public static readonly TestHelp InfoLogicalDisk = new TestHelp(45, blank, blank, blank, "Stats only.  Reports logical disk information from WMI.");
        public static readonly TestHelp InfoEncryptedVolume = new TestHelp(46, blank, blank, blank, "Stats only.  Reports encrypted volume information from WMI.");
        public static readonly TestHelp InfoServerFeatures = new TestHelp(47, blank, blank, blank, "Stats only.  Reports server features information from WMI.");
        /// <summary>
        /// Declared before index 48; declaration order does not affect lookup because entries are
        /// found by Index, but each Index must still be unique.
        /// </summary>
        public static readonly TestHelp InfoWmiGeneric = new TestHelp(49, "comma delimited WMI Property List.", blank, blank, "Stats only.  Reports WMI values in root\\CIMV2 for a given comma delimited list of properties in Check.");
        public static readonly TestHelp NetworkSpeed = new TestHelp(48, "For test, integer to compare.", blank, blank, "Stats reports network speed in Mbps.  Test compares greater than or equal to check value.");
        public static readonly TestHelp CpuCores = new TestHelp(50, "For test, integer to compare.", blank, blank, "Stats reports max CPU cores.  Test compares greater than or equal to Check value.");
        public static readonly TestHelp CpuCount = new TestHelp(51, "For test, integer to compare.", blank, blank, "Stats reports physical CPU count.  Test compares greater than or equal to Check value.");
        public static readonly TestHelp CpuSpeed = new TestHelp(52, "For test, integer to compare.", blank, blank, "Stats reports processor speed in Hz. Test compares greater than or equal to Check value.");
        public static readonly TestHelp CpuLogicalProc = new TestHelp(53, "For test, integer to compare.", blank, blank, "Stats reports processor cpu logical cores. Test compares greater than or equal to Check value.");
        public static readonly TestHelp WmiDeviceCount = new TestHelp(54, "Specify WMI device class.", blank, blank, "Stats returns WMI device count for class.");
        public static readonly TestHelp WmiValueContains = new TestHelp(55, "WMI path to check for value.", "Value to check for", blank, "Test only.  Compares value in Check to queried WMI result.");
        public static readonly TestHelp ServerFeature = new TestHelp(56, "Server feature value to check", blank, blank, "Test Only.  Checks WMI server features for value in Check.");
        public static readonly TestHelp InfoAntiVirus = new TestHelp(57, blank, blank, blank, "Stats only.  Reports antivirus information from WMI.");
        public static readonly TestHelp InfoAntiSpyware = new TestHelp(58, blank, blank, blank, "Stats only.  Reports anti-spyware information from WMI.");
        public static readonly TestHelp InfoFirewall = new TestHelp(59, blank, blank, blank, "Stats only.  Reports firewall information from WMI.");
        /// <summary>
        /// Indexes 61, 64 and 60 appear out of numeric order here; as above, only uniqueness
        /// matters, not order.
        /// </summary>
        public static readonly TestHelp WinVersionRaw = new TestHelp(61, blank, blank, blank, "Stats only.  Reports raw windows version information from WMI.");
        public static readonly TestHelp ProcessList = new TestHelp(64, blank, blank, blank, "Stats only.  Process list.");
        public static readonly TestHelp FirewallIsEnabled = new TestHelp(60, blank, blank, blank, "Stats reports firewall status.  Test returns true if firewall is enabled.");
        public static readonly TestHelp HyperThreading = new TestHelp(62, blank, blank, blank, "Stats reports hyperthreading status.  Test returns true if hyperthreading is enabled.");
        /// <summary>
        /// Uses all three inputs, Check, Data and Value, with distinct hints.
        /// </summary>
        public static readonly TestHelp WmiValueGte = new TestHelp(63, "WMI class to check query.", "Name of WMI value to compare.", "Value to compare.", "Numeric value compare with WMI value.");
        public static readonly TestHelp ProcessElevated = new TestHelp(65, blank, blank, blank, "Stats reports if Configuration is Elevated.  Test reports true if Configurator is elevated.");
        public static readonly TestHelp WinEditionEq = new TestHelp(66, "Edition value to check", blank, blank, "Stats reports windows edition.  Test compares detected windows edition with Check value.");
        public static readonly TestHelp InternetConnected = new TestHelp(67, "URL to test connection.", "Value to find in web response output.", blank, "Tests response of a web site.  Uses google home if Check is blank.  Test will return true if connection is successful.  If Data is populated will return True if Data is found in Web response. ");
        /// <summary>
        /// Index 68 is the highest registered, so GetHelp returns null for any larger index as well
        /// as for negative ones.
        /// </summary>
        public static readonly TestHelp PingApi = new TestHelp(68, blank, blank, blank, "Reports true if the response from the PING API call was successful.");

        /// <summary>
        /// Protected, so instances can be created only here or by a subclass, and each one, a
        /// subclass's included, is added to the same Values dictionary.
        /// </summary>
        protected TestHelp(int index, string check, string data, string value, string description)
        {
            Index = index;
            Check = check;
            Data = data;
            Value = value;
            Description = description;
            // Dictionary.Add throws ArgumentException on a repeated index; during static
            // initialization that surfaces as a TypeInitializationException, leaving TestHelp
            // unusable. The instance is registered here before any subclass constructor body runs.
            Values.Add(index, this);
        }

        /// <summary>
        /// The first call triggers static initialization, which builds all entries. Returns null
        /// for any index with no entry, such as 18 or 32–34, so callers must check for null before
        /// reading fields.
        /// </summary>
        public static TestHelp GetHelp(int index)
        {
            TestHelp th;
            if (Values.TryGetValue(index, out th)) return th;
            return null;
        }
    }
}
