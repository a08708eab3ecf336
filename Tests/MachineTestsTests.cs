/*
 * Runs check types by number through Checks.Run against machine state the tests set up themselves:
 * registry keys, a temp file and folder, an environment variable, a child process, and a
 * WinVersion read from registry values. Each test creates its state and then asserts on the stat
 * row through Stat and on the last row through Passed. The state is removed in finally blocks, so
 * a failing assertion does not leave keys, files, the variable or the process behind.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using Microsoft.Win32;
using WindowsInfo;
using Xunit;
using static Configurator.Tests.Checks;

namespace Configurator.Tests
{
    public class MachineTestsTests
    {
        /// <summary>
        /// Registry paths written before the checks run; each is deleted again in a finally block.
        /// </summary>
        private const string AppKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\ConfiguratorTestApp";
        private const string UacKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Policies\System";
        private const string FirewallKey =
            @"SYSTEM\CurrentControlSet\Services\SharedAccess\Parameters\FirewallPolicy\StandardProfile";
        private const string UserKey = @"Software\ConfiguratorTests";
        private const string WindowsKey = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion";

        [Fact]
        public void RegistryChecksFindKeysInstalledApplicationsAndSwitches()
        {
            // The uninstall entry gives the installed-application checks a name, a version and an
            // install location to find.
            using (RegistryKey app = Registry.LocalMachine.CreateSubKey(AppKey))
            {
                app.SetValue("DisplayName", "Configurator Test App");
                app.SetValue("DisplayVersion", "2.10");
                app.SetValue("InstallLocation", @"C:\Apps\Test");
            }
            Registry.CurrentUser.CreateSubKey(UserKey).Close();
            Registry.LocalMachine.CreateSubKey(UacKey).SetValue("EnableLUA", 1);
            Registry.LocalMachine.CreateSubKey(FirewallKey).SetValue("EnableFirewall", 0);
            try
            {
                Assert.True(Passed(Run(1, UserKey)));
                // Type 1 fails for a subkey that was never created.
                Assert.False(Passed(Run(1, UserKey + @"\Missing")));
                Assert.True(Passed(Run(10, AppKey)));
                Assert.False(Passed(Run(10, UserKey)));

                // The name lookup ignores case, so the lowercase name still finds the entry.
                Assert.True(Passed(Run(3, "configurator test app")));
                Assert.False(Passed(Run(3, "Other App")));
                // Type 6 passes with 2.10 against 2.9. That holds only if the parts compare as
                // numbers (10 over 9), because as text "2.10" sorts below "2.9".
                TestParameters gte = Run(6, "Configurator Test App", "2.9");
                Assert.Equal("2.10", Stat(gte));
                Assert.True(Passed(gte));
                Assert.False(Passed(Run(5, "Configurator Test App", "2.9")));
                // Type 5 fails against 2.9 but passes against 2.10.0, so the extra .0 part does
                // not make it differ from 2.10.
                Assert.True(Passed(Run(5, "Configurator Test App", "2.10.0")));
                // The install location matches even though its case differs.
                Assert.True(Passed(Run(7, "Configurator Test App", "", @"c:\apps\test")));
                // An application that is not found gives a failed first row that names it, instead
                // of an exception.
                TestParameters missing = Run(5, "Other App", "1.0");
                Assert.False(missing.Results[0].IsGood);
                Assert.Contains("Other App", missing.Results[0].Value);

                // With EnableLUA set to 1 and EnableFirewall set to 0 above, the test expects type
                // 36 to report Enabled and pass, and type 60 to report Disabled and fail.
                Assert.Equal("Enabled", Stat(Run(36)));
                Assert.True(Passed(Run(36)));
                Assert.Equal("Disabled", Stat(Run(60)));
                Assert.False(Passed(Run(60)));
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(AppKey);
                Registry.CurrentUser.DeleteSubKeyTree(UserKey);
                Registry.LocalMachine.DeleteSubKeyTree(UacKey);
                Registry.LocalMachine.DeleteSubKeyTree(FirewallKey);
            }
        }

        [Fact]
        public void FileChecksReadExistenceDigestSizeVersionsAndFreeSpace()
        {
            // A folder with a unique name under the temp path keeps concurrent runs apart.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            string file = Path.Combine(folder, "a.txt");
            // The file holds five bytes, which the digest and size checks below rely on.
            File.WriteAllText(file, "hello");
            string assembly = typeof(TestType).Assembly.Location;
            try
            {
                Assert.True(Passed(Run(2, file)));
                Assert.True(Passed(Run(4, folder)));
                Assert.False(Passed(Run(4, file)));

                // The expected digest is lowercase and the stat is uppercase, yet the check
                // passes, so the comparison ignores case.
                TestParameters md5 = Run(9, "5d41402abc4b2a76b9719d911017c592", file);
                Assert.Equal("5D41402ABC4B2A76B9719D911017C592", Stat(md5));
                Assert.True(Passed(md5));
                Assert.False(Passed(Run(9, "00", file)));

                // The file's 5 bytes fail against 6 and pass against 5.
                TestParameters size = Run(21, file, "6");
                Assert.Equal("5", Stat(size));
                Assert.False(Passed(size));
                Assert.True(Passed(Run(21, file, "5")));

                Assert.Equal("1.0.0.0", Stat(Run(13, assembly, "1.0")));
                Assert.True(Passed(Run(13, assembly, "1.0")));
                Assert.False(Passed(Run(13, assembly, "1.0.1")));
                Assert.True(Passed(Run(69, assembly, "0.9")));
                Assert.False(Passed(Run(69, assembly, "1.10")));
                Assert.True(Passed(Run(14, assembly, "1.0.0")));

                // Free space in whole megabytes: bytes divided by 1048576 (1024 × 1024) with
                // integer division. A limit of free × 2 + 1 is always above what is available.
                long free = new DriveInfo(folder).AvailableFreeSpace / 1048576;
                Assert.Equal(free.ToString(), Stat(Run(22, folder, "1")));
                Assert.True(Passed(Run(22, folder, "1")));
                Assert.False(Passed(Run(22, folder, (free * 2 + 1).ToString())));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void AFailedReadingGivesAFailedResultWithItsMessageRatherThanThrowing()
        {
            // A file the test never creates, so reading its size fails.
            string file = Path.Combine(Path.GetTempPath(), "configurator-missing.bin");

            TestParameters tp = Run(21, file, "1");

            // Both the stat row and the test row are present, both failed, and both carry the
            // path, the check id and the check name.
            Assert.Equal(2, tp.Results.Count);
            Assert.All(tp.Results, result => Assert.False(result.IsGood));
            Assert.All(tp.Results, result => Assert.Contains("configurator-missing.bin", result.Value));
            Assert.All(tp.Results, result => Assert.Equal(21, result.TestId));
            Assert.All(tp.Results, result => Assert.Equal("File Size", result.TestName));

            // A non-numeric expected size does not stop the size from being read; only the
            // comparison fails.
            TestParameters notANumber = Run(21, typeof(TestType).Assembly.Location, "ten");
            Assert.True(notANumber.Results[0].IsGood);
            Assert.False(Passed(notANumber));
        }

        [Fact]
        public void OperatingSystemChecksReadWhatWinVersionFound()
        {
            // WinVersion reads these values when it is constructed, so the key can be deleted
            // right after, before any check runs.
            using (RegistryKey windows = Registry.LocalMachine.CreateSubKey(WindowsKey))
            {
                windows.SetValue("ProductName", "Windows 7 Professional");
                windows.SetValue("EditionID", "Professional");
                windows.SetValue("CSDVersion", "Service Pack 1");
            }
            WinVersion version;
            try
            {
                version = new WinVersion();
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(WindowsKey);
            }
            // Puts the same WinVersion on each TestParameters before its stat action runs.
            Action<TestParameters> setUp = tp => tp.OsVersion = version;

            // The stat is "Windows 7" taken from the longer product name, and the lowercase
            // expected value still matches.
            TestParameters name = Run(15, "windows 7", setUp: setUp);
            Assert.Equal("Windows 7", Stat(name));
            Assert.True(Passed(name));
            Assert.False(Passed(Run(15, "Windows 10", setUp: setUp)));
            // The expected "1" is checked against the stat "Service Pack 1".
            Assert.Equal("Service Pack 1", Stat(Run(16, "1", setUp: setUp)));
            Assert.True(Passed(Run(16, "1", setUp: setUp)));
            Assert.False(Passed(Run(16, "2", setUp: setUp)));
            Assert.True(Passed(Run(39, "Professional", setUp: setUp)));
            Assert.False(Passed(Run(66, "Enterprise", setUp: setUp)));

            // Type 8 reports 64 or 32, following the operating system, not the process.
            Assert.Equal(Environment.Is64BitOperatingSystem ? "64" : "32", Stat(Run(8)));
            Assert.False(Passed(Run(8, "16")));
            // The tests run as root, which is the Administrator role here.
            Assert.True(Passed(Run(65)));
        }

        [Fact]
        public void ProcessAndEnvironmentChecksSeeWhatRuns()
        {
            // Without a target argument, the variable is set only for this process.
            Environment.SetEnvironmentVariable("CONFIGURATOR_TEST_VAR", "Value1");
            // The sleep process runs long enough for the process checks below, and finally kills
            // it.
            Process sleeper = Process.Start(new ProcessStartInfo("sleep", "30") { UseShellExecute = false });
            try
            {
                // The lowercase expected value passes while the stat keeps the real case, so the
                // value comparison ignores case.
                TestParameters variable = Run(12, "CONFIGURATOR_TEST_VAR", "value1");
                Assert.Equal("Value1", Stat(variable));
                Assert.True(Passed(variable));
                Assert.False(Passed(Run(12, "CONFIGURATOR_TEST_VAR", "Value2")));

                TestParameters running = Run(11, "sleep");
                Assert.Equal("Running", Stat(running));
                Assert.True(Passed(running));
                Assert.False(Passed(Run(11, "configurator-no-such-process")));

                TestParameters list = Run(64);
                // Type 64 adds one row per process with its name and id, and sets ActualValue to
                // the number of rows.
                Assert.Contains(list.Results, row => row.Name == "sleep" && row.Value == sleeper.Id.ToString());
                Assert.Equal(list.Results.Count.ToString(), list.ActualValue);
            }
            finally
            {
                sleeper.Kill();
                Environment.SetEnvironmentVariable("CONFIGURATOR_TEST_VAR", null);
            }
        }

        [Fact]
        public void ScreenMemorySerialAndSeatChecksCompareAsNumbers()
        {
            TestParameters width = Run(19, "1");
            // The stat is the screen width, which must be above 0.
            Assert.True(int.Parse(Stat(width)) > 0);
            Assert.True(Passed(width));
            Assert.False(Passed(Run(20, "100000")));

            Assert.True(Passed(Run(23, "1048576")));
            // The 20-digit value is above long.MaxValue (about 9.2 × 10^18); the check fails
            // rather than throwing.
            Assert.False(Passed(Run(23, "99999999999999999999")));

            // The stat equals the number of serial ports the framework lists.
            Assert.Equal(SerialPort.GetPortNames().Length.ToString(), Stat(Run(29, "0")));
            Assert.False(Passed(Run(29, "1000")));

            // The seat count comes from setUp, not from the machine. With 5 seats, type 25 passes
            // for 4 and fails for 5, and type 26 passes for 5 and fails for 4.
            Action<TestParameters> fiveSeats = tp => tp.Seats = 5;
            Assert.Equal("5", Stat(Run(25, "4", setUp: fiveSeats)));
            Assert.True(Passed(Run(25, "4", setUp: fiveSeats)));
            Assert.False(Passed(Run(25, "5", setUp: fiveSeats)));
            Assert.True(Passed(Run(26, "5", setUp: fiveSeats)));
            Assert.False(Passed(Run(26, "4", setUp: fiveSeats)));
        }

        [Fact]
        public void AlwaysFalseNeverPassesAndMissingActionsLeaveParametersAsTheyAre()
        {
            // Type 0 fails in every row it adds.
            Assert.False(Passed(Run(0)));
            Assert.All(Run(0).Results, result => Assert.False(result.IsGood));

            TestParameters tp = new TestParameters { Type = TestType.FileExists };
            Assert.False(TestType.FileExists.HasStatAction);
            // FileExists has no stat action. Calling StatAction anyway returns the same object and
            // adds no rows, so Results stays null.
            Assert.Same(tp, TestType.FileExists.StatAction(tp));
            Assert.Null(tp.Results);
        }
    }
}
