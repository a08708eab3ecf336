/*
 * Turns the command-line arguments and the App.config settings into one TestParameters, prints the
 * chosen type's help, then runs that type's stat action and then its test action on that same
 * object, so rows from both land in one shared Results list. Exit code 2 means no arguments or an
 * unknown type; 0 is returned once both actions have run, pass or fail.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using WindowsInfo;

namespace Configurator.Example
{
    /// <summary>
    /// Runs one check: Example &lt;type id or name&gt; [check] [data] [value]. The database,
    /// seats and paths come from App.config; the type's help is printed, then its stat action
    /// and its test action run.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: Example <type id or name> [check] [data] [value]");
                return 2;
            }

            int id;
            // An all-digit first argument is taken as an id and anything else as a name; a null
            // type stops the run with exit code 2, just as having no arguments does.
            TestType type = int.TryParse(args[0], out id) ? (TestType)id : (TestType)args[0];
            if (type == null)
            {
                Console.Error.WriteLine("Unknown test type: " + args[0]);
                return 2;
            }

            NameValueCollection settings = ConfigurationManager.AppSettings;
            // A missing Seats setting converts to 0, while one that is not a number throws a
            // FormatException before any check runs.
            TestParameters tp = new TestParameters
                                    {
                                        Type = type,
                                        Check = Argument(args, 1),
                                        Data = Argument(args, 2),
                                        Value = Argument(args, 3),
                                        DbHost = settings["DbHost"],
                                        DbPort = settings["DbPort"],
                                        DbCatalog = settings["DbCatalog"],
                                        DbUser = settings["DbUser"],
                                        DbPass = settings["DbPass"],
                                        Seats = Convert.ToInt32(settings["Seats"]),
                                        MosaiqAppPath = settings["MosaiqAppPath"],
                                        MosaiqDataPath = settings["MosaiqDataPath"],
                                        MosaiqSqlPath = settings["MosaiqSqlPath"],
                                        OsVersion = new WinVersion()
                                    };

            Console.WriteLine("{0}: {1}", type.Index, type);
            TestHelp help = TestHelp.GetHelp(type);
            if (help != null)
                Console.WriteLine("{0}\n  Check: {1}\n  Data: {2}\n  Value: {3}", help.Description, help.Check, help.Data, help.Value);

            Run("Stat", type.HasStatAction, type.StatAction, tp);
            Run("Test", type.HasTestAction, type.TestAction, tp);
            return 0;
        }

        private static void Run(string title, bool exists, TestType.ProcessAction action, TestParameters tp)
        {
            if (!exists)
            {
                Console.WriteLine("{0}: none", title);
                return;
            }
            // Counts the rows already present so that only the rows this action adds are printed:
            // if the stat added one row, the test's listing starts at index 1.
            int before = tp.Results == null ? 0 : tp.Results.Count;
            action(tp);
            Console.WriteLine("{0}: {1}", title, tp.ActualValue);
            for (int i = before; i < tp.Results.Count; i++)
                Console.WriteLine("  {0} = {1} [{2}]", tp.Results[i].Name, tp.Results[i].Value, tp.Results[i].Result);
        }

        private static string Argument(string[] args, int index)
        {
            // Missing positions become empty strings rather than null, so actions see a blank
            // value; WebPageResponse, for example, falls back to its default page when Check is
            // blank.
            return args.Length > index ? args[index] : string.Empty;
        }
    }
}
