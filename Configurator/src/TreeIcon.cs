/*
 * Defines 27 named integer constants numbered consecutively from 0 to 26, with no gaps. Because
 * they are const, their values are compiled into each caller, so renumbering them requires
 * rebuilding every assembly that uses them.
 */
namespace Configurator
{
    public class TreeIcon
    {
        public const int RedX = 0;
        public const int Tree = 1;
        public const int PuzzlePiece = 2;
        public const int GreenCheck = 3;
        public const int Database = 4;
        public const int TextDocument = 5;
        public const int InfoCircleBlue = 6;
        public const int ListIcon = 7;
        public const int ConfiguratorGears = 8;
        public const int StatBarGraph = 9;
        public const int TaskClipboardCheck = 10;
        public const int Tools = 11;
        public const int Book = 12;
        public const int MosaiqLogo = 13;
        public const int LifePreserver = 14;
        public const int BatteryPower = 15;
        public const int Windows8Logo = 16;
        public const int Harddisk = 17;
        public const int Network = 18;
        public const int AdapterCard = 19;
        public const int PieChart = 20;
        public const int DiskPartition = 21;
        public const int Video = 22;
        public const int WindowsLogo = 23;
        public const int Processor = 24;
        public const int Encrypted = 25;
        /// <summary>
        /// Highest value, 26; a constant appended after it would take 27 to keep the sequence
        /// unbroken.
        /// </summary>
        public const int Secure = 26;
    }
}
