/*
 * Looks at running processes and environment variables. The single-value checks go through Stat or
 * Test with the name in Check, while the process list goes through StatRows.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;

namespace Configurator
{
    /// <summary>
    /// Checks on running processes and environment variables.
    /// </summary>
    public static partial class MachineTests
    {
        private const string Running = "Running";

        public static TestParameters ProcessRunningStat(TestParameters tp)
        {
            return Stat(tp, tp.Check, () => ProcessState(tp.Check));
        }

        public static TestParameters ProcessRunning(TestParameters tp)
        {
            return Test(tp, () => ProcessState(tp.Check), state => state == Running);
        }

        public static TestParameters ProcessListInfo(TestParameters tp)
        {
            // Adds one row per running process, mapping its name to its id, so several instances
            // of one program give several rows; ActualValue is the number of processes.
            return StatRows(tp, () => Process.GetProcesses()
                                             .Select(p => Row(p.ProcessName, p.Id.ToString(CultureInfo.InvariantCulture))));
        }

        public static TestParameters EnvironmentVar(TestParameters tp)
        {
            return Stat(tp, tp.Check, () => EnvironmentValue(tp.Check));
        }

        public static TestParameters PathValue(TestParameters tp)
        {
            // Data holds the expected value and is compared ignoring case. Because an unset
            // variable reads as empty, a blank Data passes for a variable that is not set.
            return Test(tp, () => EnvironmentValue(tp.Check), value => SameText(value, tp.Data));
        }

        private static string ProcessState(string processName)
        {
            return Process.GetProcessesByName(processName).Length > 0 ? Running : "Not running";
        }

        /// <summary>
        /// An unset variable reads as an empty string.
        /// </summary>
        private static string EnvironmentValue(string name)
        {
            return Environment.GetEnvironmentVariable(name) ?? string.Empty;
        }
    }
}
