/*
 * Runs the WMI checks on a fixed set of instances. Each test's constructor writes them as XML to a
 * unique temp file and points WMI_STANDIN at it, and Dispose clears the variable and deletes the
 * file. ManagementObjectSearcher reads that variable on every query. The instances come in
 * differing pairs, so the largest, the sum and the enabled one give different answers.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;
using static Configurator.Tests.Checks;

namespace Configurator.Tests
{
    /// <summary>
    /// Each test writes the instances it reads into the file that WMI_STANDIN names.
    /// </summary>
    public class WmiChecksTests : IDisposable
    {
        private readonly string _file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");

        public WmiChecksTests()
        {
            File.WriteAllText(_file,
                @"<wmi>
                    <Win32_Processor DeviceID='CPU0' Name='Alpha' NumberOfCores='4' NumberOfLogicalProcessors='8' MaxClockSpeed='2400' />
                    <Win32_Processor DeviceID='CPU1' Name='Beta' NumberOfCores='8' NumberOfLogicalProcessors='8' MaxClockSpeed='3000' />
                    <Win32_PageFileUsage AllocatedBaseSize='1024' />
                    <Win32_PageFileUsage AllocatedBaseSize='2048' />
                    <Win32_VideoController AdapterRAM='536870912' />
                    <Win32_VideoController AdapterRAM='1073741824' />
                    <Win32_NetworkAdapter Speed='1000000000' NetEnabled='True' />
                    <Win32_NetworkAdapter Speed='10000000000' NetEnabled='False' />
                    <Win32_Service Name='Spooler' State='Running' />
                    <Win32_Service Name='W32Time' State='Stopped' />
                    <Win32_LogicalDisk Name='P:' ProviderName='\\server\Shares' />
                    <Win32_LogicalDisk Name='C:' ProviderName='' />
                    <Win32_OperatingSystem Version='6.1.7601' BuildNumber='7601' ProductType='1' OperatingSystemSKU='48' CSDVersion='Service Pack 1' Caption='Windows 7' />
                    <Win32_ServerFeature Name='Web Server (IIS)' />
                    <AntiVirusProduct displayName='Defender' productState='397568' />
                  </wmi>");
            Environment.SetEnvironmentVariable("WMI_STANDIN", _file);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("WMI_STANDIN", null);
            File.Delete(_file);
        }

        [Fact]
        public void InfoChecksReportEveryPropertyOfEveryInstance()
        {
            TestParameters processors = Run(37);
            // Two processors with five attributes each give ten results, and ActualValue holds
            // that count.
            Assert.Equal(10, processors.Results.Count);
            Assert.Equal("10", processors.ActualValue);
            Assert.Equal(new[] { "Alpha", "Beta" }, processors.Results.Where(r => r.Name == "Name").Select(r => r.Value));
            Assert.All(processors.Results, result => Assert.True(result.IsGood));

            TestParameters antiVirus = Run(57);
            Assert.Equal(new[] { "displayName", "productState" }, antiVirus.Results.Select(r => r.Name));

            TestParameters raw = Run(61);
            // Caption is not among the five values, so this check reads a chosen set of
            // properties, in this order.
            Assert.Equal(new[] { "6.1.7601", "7601", "1", "48", "Service Pack 1" }, raw.Results.Select(r => r.Value));

            TestParameters none = Run(35);
            Assert.Empty(none.Results);
            Assert.Equal("0", none.ActualValue);
        }

        [Fact]
        public void NumericChecksTakeTheLargestOrTheSumAndCompareWithCheck()
        {
            // Core counts are 4 and 8. The check reports the larger, 8, which passes for 6 but not
            // for 9.
            TestParameters cores = Run(50, "6");
            Assert.Equal("8", Stat(cores));
            Assert.True(Passed(cores));
            Assert.False(Passed(Run(50, "9")));
            Assert.Equal("2", Stat(Run(51, "2")));
            Assert.False(Passed(Run(51, "3")));
            Assert.Equal("3000", Stat(Run(52, "2500")));
            Assert.Equal("8", Stat(Run(53, "8")));
            // The page file sizes 1024 and 2048 sum to 3072, reported multiplied by 1048576:
            // 3221225472.
            Assert.Equal("3221225472", Stat(Run(24, "3221225472")));
            Assert.True(Passed(Run(24, "3221225472")));
            // Video memory is the larger adapter's, 1073741824, not the sum 1610612736.
            Assert.Equal("1073741824", Stat(Run(40, "1")));
            Assert.False(Passed(Run(40, "2147483648")));
            // Only the enabled adapter counts: 1000000000 divided by 1000000 gives 1000, so the
            // disabled adapter's 10000 is never reached.
            Assert.Equal("1000", Stat(Run(48, "1000")));
            Assert.False(Passed(Run(48, "10000")));

            TestParameters hyperThreading = Run(62);
            // CPU0 lists 8 logical processors on 4 cores, and the check reports Enabled.
            Assert.Equal("Enabled", Stat(hyperThreading));
            Assert.True(Passed(hyperThreading));
        }

        [Fact]
        public void ServiceStateAndShareMapping()
        {
            // Service names match regardless of case, and the check passes only for a Running
            // service.
            Assert.Equal("Running", Stat(Run(31, "spooler")));
            Assert.True(Passed(Run(31, "Spooler")));
            Assert.Equal("Stopped", Stat(Run(31, "W32Time")));
            Assert.False(Passed(Run(31, "W32Time")));
            TestParameters missing = Run(31, "NoSuchService");
            Assert.All(missing.Results, result => Assert.False(result.IsGood));
            Assert.Contains("NoSuchService", missing.ActualValue);

            TestParameters mapped = Run(17, @"P:\2008-02-29", @"\\server\Shares\2008-02-29");
            // P: maps to \\server\Shares, so the drive letter gives way to the share. C: has no
            // provider and stays as it is. Q: is absent from the file, so even an equal expected
            // value fails.
            Assert.Equal(@"\\server\Shares\2008-02-29", Stat(mapped));
            Assert.True(Passed(mapped));
            Assert.Equal(@"C:\Data", Stat(Run(17, @"C:\Data")));
            Assert.False(Passed(Run(17, @"Q:\x", @"Q:\x")));
        }

        [Fact]
        public void GenericChecksTakeClassAndPropertyFromTheParameters()
        {
            TestParameters values = Run(49, "Win32_Processor.Name, Win32_Service.State");
            // Check lists Class.Property pairs separated by commas. Values come per pair in file
            // order, each named by its pair. A pair without a property gives one bad result.
            Assert.Equal(new[] { "Alpha", "Beta", "Running", "Stopped" }, values.Results.Select(r => r.Value));
            Assert.Equal("Win32_Service.State", values.Results.Last().Name);
            Assert.False(Run(49, "Win32_Processor").Results.Single().IsGood);

            Assert.Equal("2", Stat(Run(54, "Win32_Processor")));

            // "ET" is found inside "Beta", so the match is a substring test that ignores case.
            Assert.True(Passed(Run(55, "Win32_Processor.Name", "ET")));
            Assert.False(Passed(Run(55, "Win32_Processor.Name", "Gamma")));

            // Feature names match in full regardless of case, so "Web" alone fails.
            Assert.True(Passed(Run(56, "web server (iis)")));
            Assert.False(Passed(Run(56, "Web")));

            TestParameters gte = Run(63, "Win32_Processor", "MaxClockSpeed", "3000");
            // Class, property and threshold come from the three arguments. The larger speed, 3000,
            // passes at 3000 but not at 3001.
            Assert.Equal("3000", gte.ActualValue);
            Assert.True(Passed(gte));
            Assert.False(Passed(Run(63, "Win32_Processor", "MaxClockSpeed", "3001")));
        }
    }
}
