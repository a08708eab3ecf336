/*
 * Reads hardware and site figures as invariant-culture number text so that AtLeast and Number can
 * parse them back as decimals. Each stat reports a figure, and each test compares it with the
 * number in Check. A blank or non-numeric Check throws inside Test and fails the check.
 */
using System.Globalization;
using System.IO.Ports;
using System.Windows.Forms;
using Microsoft.VisualBasic.Devices;

namespace Configurator
{
    /// <summary>
    /// Checks on the screen, physical memory, serial ports and the site's seats.
    /// </summary>
    public static partial class MachineTests
    {
        public static TestParameters ScreenWidth(TestParameters tp)
        {
            return Stat(tp, "Screen Width", ScreenWidthValue);
        }

        public static TestParameters ScreenWidthGte(TestParameters tp)
        {
            // Only the primary screen counts: a screen 1920 pixels wide passes with Check "1280"
            // and fails with "2560".
            return Test(tp, ScreenWidthValue, width => AtLeast(width, tp.Check));
        }

        public static TestParameters ScreenHeight(TestParameters tp)
        {
            return Stat(tp, "Screen Height", ScreenHeightValue);
        }

        public static TestParameters ScreenHeightGte(TestParameters tp)
        {
            return Test(tp, ScreenHeightValue, height => AtLeast(height, tp.Check));
        }

        public static TestParameters TotalMemory(TestParameters tp)
        {
            return Stat(tp, "Physical Memory", PhysicalMemory);
        }

        public static TestParameters TotalMemoryGte(TestParameters tp)
        {
            // Memory is counted in bytes, so Check must be given in bytes too: 8 GB is 8589934592.
            return Test(tp, PhysicalMemory, memory => AtLeast(memory, tp.Check));
        }

        public static TestParameters UserSeatsValue(TestParameters tp)
        {
            return Stat(tp, "Seats", () => SeatsText(tp));
        }

        public static TestParameters UserSeatsGt(TestParameters tp)
        {
            // The comparison is strictly greater: 10 seats pass against Check "9" but fail against
            // "10", which only UserSeatsEq accepts.
            return Test(tp, () => SeatsText(tp), seats => Number(seats) > Number(tp.Check));
        }

        public static TestParameters UserSeatsEq(TestParameters tp)
        {
            return Test(tp, () => SeatsText(tp), seats => Number(seats) == Number(tp.Check));
        }

        public static TestParameters InstalledComPorts(TestParameters tp)
        {
            return Stat(tp, "COM Ports", ComPortCount);
        }

        public static TestParameters ComPortsGte(TestParameters tp)
        {
            return Test(tp, ComPortCount, ports => AtLeast(ports, tp.Check));
        }

        private static string ScreenWidthValue()
        {
            return Screen.PrimaryScreen.Bounds.Width.ToString(CultureInfo.InvariantCulture);
        }

        private static string ScreenHeightValue()
        {
            return Screen.PrimaryScreen.Bounds.Height.ToString(CultureInfo.InvariantCulture);
        }

        private static string PhysicalMemory()
        {
            // TotalPhysicalMemory is a byte count, written here without separators.
            return new ComputerInfo().TotalPhysicalMemory.ToString(CultureInfo.InvariantCulture);
        }

        private static string SeatsText(TestParameters tp)
        {
            // Seats comes from the caller's TestParameters, not from the machine.
            return tp.Seats.ToString(CultureInfo.InvariantCulture);
        }

        private static string ComPortCount()
        {
            // Counts the serial port names the system reports; the names themselves are not kept.
            return SerialPort.GetPortNames().Length.ToString(CultureInfo.InvariantCulture);
        }
    }
}
