/*
 * Reads facts about files and drives for the check types. Each public method pairs a private
 * reader with Stat, which reports the value, or with Test, which also judges it against the
 * expected value in TestParameters. The path and the expectation usually sit in Check and Data,
 * but the MD5 pair reads the file from Data and compares it against Check. A reader that throws,
 * for a missing file or a bad drive, becomes a failed row.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;

namespace Configurator
{
    /// <summary>
    /// Checks on files, folders, file versions and drive space.
    /// </summary>
    public static partial class MachineTests
    {
        /// <summary>
        /// 1024 × 1024 bytes. Free space is divided by it with integer division, so 5368709120 free
        /// bytes reads as 5120 and any fraction of a megabyte is dropped.
        /// </summary>
        private const long BytesPerMegabyte = 1048576;

        public static TestParameters FileExists(TestParameters tp)
        {
            return TestExists(tp, () => File.Exists(tp.Check));
        }

        public static TestParameters FolderExists(TestParameters tp)
        {
            return TestExists(tp, () => Directory.Exists(tp.Check));
        }

        /// <summary>
        /// The file is named in Data; Check holds the digest a test expects.
        /// </summary>
        public static TestParameters FileMd5(TestParameters tp)
        {
            return Stat(tp, "MD5", () => Md5Of(tp.Data));
        }

        public static TestParameters FileMd5Eq(TestParameters tp)
        {
            // The digest is upper-case hex, but the match ignores case, so an expected digest
            // written in lower case still passes.
            return Test(tp, () => Md5Of(tp.Data), md5 => SameText(md5, tp.Check));
        }

        public static TestParameters FileVersion(TestParameters tp)
        {
            return Stat(tp, "FileVersion", () => FileVersionOf(tp.Check));
        }

        public static TestParameters FileVersionEq(TestParameters tp)
        {
            // Check names the file and Data the wanted version; the comparison is left to
            // VersionStringComparer rather than to plain text equality.
            return Test(tp, () => FileVersionOf(tp.Check), version => CompareVersions(version, tp.Data) == 0);
        }

        /// <summary>
        /// Serves as both actions of its type: reports the version and decides in one go.
        /// </summary>
        public static TestParameters FileVersionGte(TestParameters tp)
        {
            return Test(tp, () => FileVersionOf(tp.Check), version => CompareVersions(version, tp.Data) >= 0);
        }

        public static TestParameters ProductVersion(TestParameters tp)
        {
            return Stat(tp, "ProductVersion", () => ProductVersionOf(tp.Check));
        }

        public static TestParameters ProductVersionEq(TestParameters tp)
        {
            return Test(tp, () => ProductVersionOf(tp.Check), version => CompareVersions(version, tp.Data) == 0);
        }

        public static TestParameters FileSize(TestParameters tp)
        {
            return Stat(tp, "File Size", () => FileSizeOf(tp.Check));
        }

        public static TestParameters FileSizeGte(TestParameters tp)
        {
            // Both sizes are parsed as invariant decimals: a size of 2048 against Data "1024"
            // passes, while a blank or non-numeric Data throws inside Test and fails with the
            // parse error's message.
            return Test(tp, () => FileSizeOf(tp.Check), size => AtLeast(size, tp.Data));
        }

        public static TestParameters FreeDriveSpace(TestParameters tp)
        {
            return Stat(tp, "Free MB", () => FreeMegabytes(tp.Check));
        }

        public static TestParameters FreeDriveSpaceGte(TestParameters tp)
        {
            return Test(tp, () => FreeMegabytes(tp.Check), free => AtLeast(free, tp.Data));
        }

        private static string Md5Of(string path)
        {
            // Hashes the file as a stream. BitConverter writes the bytes as dash-separated hex
            // pairs, and stripping the dashes leaves 32 hex characters.
            using (MD5 md5 = MD5.Create())
            using (FileStream stream = File.OpenRead(path))
                return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", string.Empty);
        }

        /// <summary>
        /// A file without version information reads as an empty version.
        /// </summary>
        private static string FileVersionOf(string path)
        {
            return FileVersionInfo.GetVersionInfo(path).FileVersion ?? string.Empty;
        }

        private static string ProductVersionOf(string path)
        {
            return FileVersionInfo.GetVersionInfo(path).ProductVersion ?? string.Empty;
        }

        private static string FileSizeOf(string path)
        {
            return new FileInfo(path).Length.ToString(CultureInfo.InvariantCulture);
        }

        private static string FreeMegabytes(string drive)
        {
            return (new DriveInfo(drive).AvailableFreeSpace / BytesPerMegabyte).ToString(CultureInfo.InvariantCulture);
        }
    }
}
