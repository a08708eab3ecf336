/*
 * Answers machine checks by running WMI queries through Wmi, which executes one query in a
 * namespace and returns the instances as a list. Each public check hands one of three things to a
 * shared helper: a value reader to Stat, a reader plus a predicate to Test, or a row sequence to
 * StatRows. Readers always return strings, so numeric results pass through NumberText or invariant
 * ToString first. Numeric readers build on WmiNumbers and WmiMax, the info reports on
 * InstanceInfo, and the Class.Property checks on WmiValues. Each query runs anew whenever its
 * reader is invoked, and no result is kept in a field.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Management;

namespace Configurator
{
    /// <summary>
    /// Checks that read WMI: hardware sizes and counts, services, share mappings, the info reports
    /// that list every property of every instance, and the generic queries whose class and
    /// property come from Check. Values are converted with Convert.*, never cast.
    /// </summary>
    public static partial class MachineTests
    {
        /// <summary>
        /// The Class.Property helpers and the numeric readers always query root\CIMV2; only the
        /// info reports use the other two namespaces.
        /// </summary>
        private const string Cimv2 = @"root\CIMV2";
        private const string SecurityCenter = @"root\SecurityCenter2";
        private const string VolumeEncryption = @"root\CIMV2\Security\MicrosoftVolumeEncryption";
        /// <summary>
        /// Decimal keeps the speed division exact: a Speed of 1000000000 bits per second divides to
        /// 1000.
        /// </summary>
        private const decimal BitsPerMegabit = 1000000;

        public static TestParameters SystemBiosInfo(TestParameters tp)
        {
            // InstanceInfo emits one row per property of each instance, so a class with several
            // instances repeats its property names.
            return InstanceInfo(tp, Cimv2, "SELECT * FROM Win32_BIOS");
        }

        public static TestParameters ProcessorInfo(TestParameters tp)
        {
            return InstanceInfo(tp, Cimv2, "SELECT * FROM Win32_Processor");
        }

        public static TestParameters VideoInfo(TestParameters tp)
        {
            return InstanceInfo(tp, Cimv2, "SELECT * FROM Win32_VideoController");
        }

        public static TestParameters NetworkInfo(TestParameters tp)
        {
            // The WHERE clause leaves out adapter configurations without IP enabled.
            return InstanceInfo(tp, Cimv2, "SELECT * FROM Win32_NetworkAdapterConfiguration WHERE IPEnabled = TRUE");
        }

        public static TestParameters OsInfo(TestParameters tp)
        {
            return InstanceInfo(tp, Cimv2, "SELECT * FROM Win32_OperatingSystem");
        }

        public static TestParameters NetAdapterInfo(TestParameters tp)
        {
            return InstanceInfo(tp, Cimv2, "SELECT * FROM Win32_NetworkAdapter");
        }

        public static TestParameters DiskInfo(TestParameters tp)
        {
            return InstanceInfo(tp, Cimv2, "SELECT * FROM Win32_DiskDrive");
        }

        public static TestParameters LogicalDiskInfo(TestParameters tp)
        {
            return InstanceInfo(tp, Cimv2, "SELECT * FROM Win32_LogicalDisk");
        }

        public static TestParameters EncryptedVolumeInfo(TestParameters tp)
        {
            return InstanceInfo(tp, VolumeEncryption, "SELECT * FROM Win32_EncryptableVolume");
        }

        public static TestParameters ServerFeatureInfo(TestParameters tp)
        {
            return InstanceInfo(tp, Cimv2, "SELECT * FROM Win32_ServerFeature");
        }

        public static TestParameters AntiVirusInfo(TestParameters tp)
        {
            // AntiVirusProduct, AntiSpywareProduct and FirewallProduct are read from
            // root\SecurityCenter2 rather than CIMV2.
            return InstanceInfo(tp, SecurityCenter, "SELECT * FROM AntiVirusProduct");
        }

        public static TestParameters AntiSpywareInfo(TestParameters tp)
        {
            return InstanceInfo(tp, SecurityCenter, "SELECT * FROM AntiSpywareProduct");
        }

        public static TestParameters FirewallInfo(TestParameters tp)
        {
            return InstanceInfo(tp, SecurityCenter, "SELECT * FROM FirewallProduct");
        }

        public static TestParameters WinVerRaw(TestParameters tp)
        {
            // Only these five properties are selected, so each instance yields five rows instead
            // of the full property list.
            return InstanceInfo(tp, Cimv2,
                                "SELECT Version, BuildNumber, ProductType, OperatingSystemSKU, CSDVersion FROM Win32_OperatingSystem");
        }

        public static TestParameters NetworkMapping(TestParameters tp)
        {
            // Check is a path starting with a drive letter, and it also names the reported row.
            return Stat(tp, tp.Check, () => UncPath(tp.Check));
        }

        public static TestParameters CompareShareMap(TestParameters tp)
        {
            // Passes when Check, resolved through its drive's provider, matches Data by SameText.
            return Test(tp, () => UncPath(tp.Check), unc => SameText(unc, tp.Data));
        }

        public static TestParameters SystemServiceStatus(TestParameters tp)
        {
            // Check is the service name; ServiceState throws when no service has that name.
            return Stat(tp, tp.Check, () => ServiceState(tp.Check));
        }

        public static TestParameters SystemServiceRunning(TestParameters tp)
        {
            return Test(tp, () => ServiceState(tp.Check), state => SameText(state, Running));
        }

        public static TestParameters TotalPagingFile(TestParameters tp)
        {
            return Stat(tp, "Page File Size", PageFileBytes);
        }

        public static TestParameters PageFileGte(TestParameters tp)
        {
            return Test(tp, PageFileBytes, size => AtLeast(size, tp.Check));
        }

        public static TestParameters VideoMemory(TestParameters tp)
        {
            return Stat(tp, "Video Memory", VideoMemoryBytes);
        }

        public static TestParameters VideoMemoryGte(TestParameters tp)
        {
            return Test(tp, VideoMemoryBytes, size => AtLeast(size, tp.Check));
        }

        public static TestParameters NetworkSpeedStat(TestParameters tp)
        {
            return Stat(tp, "Network Speed Mbps", NetworkSpeedMbps);
        }

        public static TestParameters NetworkSpeedMbpsGte(TestParameters tp)
        {
            return Test(tp, NetworkSpeedMbps, speed => AtLeast(speed, tp.Check));
        }

        public static TestParameters MaxCpuCores(TestParameters tp)
        {
            return Stat(tp, "NumberOfCores", () => ProcessorMax("NumberOfCores"));
        }

        public static TestParameters CpuCoresGte(TestParameters tp)
        {
            return Test(tp, () => ProcessorMax("NumberOfCores"), cores => AtLeast(cores, tp.Check));
        }

        public static TestParameters MaxCpuSpeed(TestParameters tp)
        {
            return Stat(tp, "MaxClockSpeed", () => ProcessorMax("MaxClockSpeed"));
        }

        public static TestParameters CpuSpeedGte(TestParameters tp)
        {
            return Test(tp, () => ProcessorMax("MaxClockSpeed"), speed => AtLeast(speed, tp.Check));
        }

        public static TestParameters MaxCpuLogicalProc(TestParameters tp)
        {
            return Stat(tp, "NumberOfLogicalProcessors", () => ProcessorMax("NumberOfLogicalProcessors"));
        }

        public static TestParameters CpuLogicalProcGte(TestParameters tp)
        {
            return Test(tp, () => ProcessorMax("NumberOfLogicalProcessors"), count => AtLeast(count, tp.Check));
        }

        public static TestParameters CpuCount(TestParameters tp)
        {
            return Stat(tp, "Processors", ProcessorCount);
        }

        public static TestParameters CpuCountGte(TestParameters tp)
        {
            return Test(tp, ProcessorCount, count => AtLeast(count, tp.Check));
        }

        public static TestParameters HyperThreadingStat(TestParameters tp)
        {
            return Stat(tp, "HyperThreading", HyperThreadingState);
        }

        public static TestParameters HyperThreadingExists(TestParameters tp)
        {
            // Any state but Enabled fails, which includes processors that report no more logical
            // processors than cores.
            return Test(tp, HyperThreadingState, state => state == Enabled);
        }

        /// <summary>
        /// Check is a comma list of Class.Property; one row per value of each, named by its entry.
        /// </summary>
        public static TestParameters WmiInfoStat(TestParameters tp)
        {
            // Each entry expands into one row per instance, so "Win32_BIOS.Version" with one BIOS
            // gives one row named by that entry, while blanks around the commas are trimmed away.
            return StatRows(tp, () => tp.Check.Split(',')
                                          .Select(entry => entry.Trim())
                                          .SelectMany(entry => WmiValues(entry).Select(value => Row(entry, value))));
        }

        public static TestParameters DeviceCount(TestParameters tp)
        {
            // Check is a bare CIMV2 class name; every instance is fetched and only the count is
            // reported.
            return Stat(tp, tp.Check,
                        () => Wmi(Cimv2, "SELECT * FROM " + tp.Check).Count.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Check is Class.Property; passes when some instance's value contains Data, ignoring case.
        /// The row holds all the values read.
        /// </summary>
        public static TestParameters WmiValueContains(TestParameters tp)
        {
            List<string> values = null;
            // The predicate reads values, which is assigned only when the reader lambda runs, so
            // Test must call the reader before the predicate; found itself is not used.
            return Test(tp, () => string.Join(", ", values = WmiValues(tp.Check)),
                        found => values.Any(value => value.IndexOf(tp.Data, StringComparison.OrdinalIgnoreCase) >= 0));
        }

        public static TestParameters ServerFeatureEq(TestParameters tp)
        {
            List<string> names = null;
            // Same pattern as WmiValueContains: the reader fills names, and the predicate looks
            // for one equal to Check.
            return Test(tp, () => string.Join(", ", names = WmiValues("Win32_ServerFeature.Name")),
                        found => names.Any(name => SameText(name, tp.Check)));
        }

        /// <summary>
        /// Check is the class and Data the property; passes when the largest value is at least
        /// Value.
        /// </summary>
        public static TestParameters WmiValueGte(TestParameters tp)
        {
            // Here Check names the class and Data the property, unlike the Class.Property form
            // that WmiValues takes.
            return Test(tp, () => WmiMax(tp.Check, tp.Data), largest => AtLeast(largest, tp.Value));
        }

        private static List<ManagementBaseObject> Wmi(string scope, string query)
        {
            // ToList reads every result inside the using block, so the list is complete before the
            // searcher is disposed.
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
                return searcher.Get().Cast<ManagementBaseObject>().ToList();
        }

        private static TestParameters InstanceInfo(TestParameters tp, string scope, string query)
        {
            // Instances are flattened into a single sequence of name and value pairs, in the order
            // WMI returns them.
            return StatRows(tp, () => Wmi(scope, query)
                                          .SelectMany(instance => instance.Properties.Cast<PropertyData>())
                                          .Select(property => Row(property.Name, WmiText(property.Value))));
        }

        /// <summary>
        /// Arrays, such as an adapter's IP addresses, read as their items joined by commas.
        /// </summary>
        private static string WmiText(object value)
        {
            // A null value goes to the second branch, where Convert.ToString returns an empty
            // string.
            Array items = value as Array;
            return items != null
                       ? string.Join(", ", items.Cast<object>().Select(item => Convert.ToString(item, CultureInfo.InvariantCulture)))
                       : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Every instance's value of a property named as Class.Property, in root\CIMV2.
        /// </summary>
        private static List<string> WmiValues(string classAndProperty)
        {
            // LastIndexOf splits at the final dot: "Win32_Processor.Name" gives dot 15, class
            // "Win32_Processor" and property "Name".
            int dot = classAndProperty.LastIndexOf('.');
            if (dot < 0)
                throw new ArgumentException("Expected Class.Property: " + classAndProperty);
            string property = classAndProperty.Substring(dot + 1).Trim();
            return Wmi(Cimv2, "SELECT " + property + " FROM " + classAndProperty.Substring(0, dot).Trim())
                .Select(instance => WmiText(instance[property]))
                .ToList();
        }

        private static IEnumerable<decimal> WmiNumbers(string wmiClass, string property, string where = "")
        {
            // where is appended directly after the class name, so a non-empty value must begin
            // with a space, as " WHERE NetEnabled = TRUE" does.
            return Wmi(Cimv2, "SELECT " + property + " FROM " + wmiClass + where)
                .Select(instance => WmiNumber(instance, property));
        }

        /// <summary>
        /// A missing value reads as 0.
        /// </summary>
        private static decimal WmiNumber(ManagementBaseObject instance, string property)
        {
            return Convert.ToDecimal(instance[property], CultureInfo.InvariantCulture);
        }

        private static string WmiMax(string wmiClass, string property)
        {
            // DefaultIfEmpty(0) makes a class with no instances read as "0"; without it Max would
            // throw on the empty sequence.
            return NumberText(WmiNumbers(wmiClass, property).DefaultIfEmpty(0).Max());
        }

        private static string ProcessorMax(string property)
        {
            return WmiMax("Win32_Processor", property);
        }

        private static string ProcessorCount()
        {
            // Only the number of instances is used; DeviceID is selected to keep the query small.
            return Wmi(Cimv2, "SELECT DeviceID FROM Win32_Processor").Count.ToString(CultureInfo.InvariantCulture);
        }

        private static string HyperThreadingState()
        {
            List<ManagementBaseObject> processors =
                Wmi(Cimv2, "SELECT NumberOfCores, NumberOfLogicalProcessors FROM Win32_Processor");
            // Totals are compared across all processors: one with 4 cores and 8 logical processors
            // gives 8 > 4, Enabled; equal totals, or no processors at all (0 > 0), give Disabled.
            return processors.Sum(processor => WmiNumber(processor, "NumberOfLogicalProcessors"))
                   > processors.Sum(processor => WmiNumber(processor, "NumberOfCores"))
                       ? Enabled
                       : "Disabled";
        }

        /// <summary>
        /// AllocatedBaseSize is in megabytes; the page files' sizes are summed in bytes.
        /// </summary>
        private static string PageFileBytes()
        {
            // Sizes are summed in megabytes before the single multiply, so page files of 1024 and
            // 512 become 1536 times BytesPerMegabyte; no page files sum to 0.
            return NumberText(WmiNumbers("Win32_PageFileUsage", "AllocatedBaseSize").Sum() * BytesPerMegabyte);
        }

        private static string VideoMemoryBytes()
        {
            // The largest AdapterRAM among the controllers is reported; memory is not added up
            // across controllers.
            return WmiMax("Win32_VideoController", "AdapterRAM");
        }

        private static string NetworkSpeedMbps()
        {
            // Only adapters with NetEnabled true count, and the fastest one wins; with none the
            // result is 0.
            return NumberText(WmiNumbers("Win32_NetworkAdapter", "Speed", " WHERE NetEnabled = TRUE")
                                  .DefaultIfEmpty(0).Max() / BitsPerMegabit);
        }

        /// <summary>
        /// A path on a mapped drive ("P:\2008-02-29") becomes its drive's ProviderName followed by
        /// the rest of the path; a drive without a provider keeps the path as it is.
        /// </summary>
        private static string UncPath(string path)
        {
            // The first two characters are taken as the drive, such as "P:", so Check must be at
            // least two characters long.
            string drive = path.Substring(0, 2);
            // All logical disks are read, and the drive is then matched by SameText against Name
            // in memory rather than in the query.
            ManagementBaseObject disk = Wmi(Cimv2, "SELECT Name, ProviderName FROM Win32_LogicalDisk")
                .FirstOrDefault(instance => SameText(Convert.ToString(instance["Name"]), drive));
            if (disk == null)
                throw new InvalidOperationException("Drive not found: " + drive);
            // A local drive has no ProviderName; Convert.ToString turns that null into an empty
            // string, which the next line tests.
            string provider = Convert.ToString(disk["ProviderName"]);
            // With provider "\\host\share", the path "P:\dir" becomes "\\host\share\dir"; the
            // drive letter is dropped and the rest is kept.
            return provider.Length == 0 ? path : provider + path.Substring(2);
        }

        private static string ServiceState(string serviceName)
        {
            // The service is found by a SameText match on Name among all services, and not by a
            // WHERE clause.
            ManagementBaseObject service = Wmi(Cimv2, "SELECT Name, State FROM Win32_Service")
                .FirstOrDefault(instance => SameText(Convert.ToString(instance["Name"]), serviceName));
            if (service == null)
                throw new InvalidOperationException("Service not found: " + serviceName);
            return Convert.ToString(service["State"]);
        }
    }
}
