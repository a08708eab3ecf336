using System;
using System.Security.Principal;
using System.Text.RegularExpressions;

namespace Configurator
{
    /// <summary>
    /// Checks on the operating system: bitness, the values WinVersion read (name, service pack,
    /// edition) and whether this process is elevated.
    /// </summary>
    public static partial class MachineTests
    {
        private const string Elevated = "Elevated";

        public static TestParameters BitnessValue(TestParameters tp)
        {
            return Stat(tp, "Bitness", Bitness);
        }

        public static TestParameters OsBitnessEq(TestParameters tp)
        {
            return Test(tp, Bitness, bitness => SameText(bitness, tp.Check));
        }

        public static TestParameters OsName(TestParameters tp)
        {
            return Stat(tp, "OS Name", () => tp.OsVersion.Name);
        }

        public static TestParameters OsVersionEq(TestParameters tp)
        {
            return Test(tp, () => tp.OsVersion.Name, name => SameText(name, tp.Check));
        }

        public static TestParameters OsServicePackName(TestParameters tp)
        {
            return Stat(tp, "Service Pack", () => tp.OsVersion.ServicePack);
        }

        /// <summary>
        /// Compares the service pack's major number ("Service Pack 2" gives 2, none gives 0) with
        /// Check.
        /// </summary>
        public static TestParameters OsServicePackGte(TestParameters tp)
        {
            return Test(tp, () => tp.OsVersion.ServicePack,
                        servicePack => AtLeast(ServicePackMajor(servicePack), tp.Check));
        }

        public static TestParameters OsEdition(TestParameters tp)
        {
            return Stat(tp, "OS Edition", () => tp.OsVersion.Edition);
        }

        public static TestParameters OsEditionCompare(TestParameters tp)
        {
            return Test(tp, () => tp.OsVersion.Edition, edition => SameText(edition, tp.Check));
        }

        /// <summary>
        /// Serves as both actions of its type.
        /// </summary>
        public static TestParameters OsEditionEq(TestParameters tp)
        {
            return OsEditionCompare(tp);
        }

        /// <summary>
        /// Serves as both actions of its type: elevated means in the Administrator role.
        /// </summary>
        public static TestParameters IsElevated(TestParameters tp)
        {
            return Test(tp, () => new WindowsPrincipal(WindowsIdentity.GetCurrent())
                                      .IsInRole(WindowsBuiltInRole.Administrator) ? Elevated : "Not elevated",
                        elevated => elevated == Elevated);
        }

        private static string ServicePackMajor(string servicePack)
        {
            Match major = Regex.Match(servicePack, @"\d+");
            return major.Success ? major.Value : "0";
        }

        private static string Bitness()
        {
            return Environment.Is64BitOperatingSystem ? "64" : "32";
        }
    }
}
