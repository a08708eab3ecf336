using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Configurator
{
    /// <summary>
    /// Every check action that TestType names. Each works on the TestParameters it is given and
    /// returns it: it sets ActualValue to what it found and adds ProcessResult rows carrying the
    /// type's id and name. A stat adds one row per value it reports; a test adds one row whose
    /// Value is what was found and whose IsGood says whether it passed. A reading that throws adds a
    /// failed row holding the exception's message instead of throwing. The families of checks are
    /// split over the MachineTests_*.cs files.
    /// </summary>
    public static partial class MachineTests
    {
        private const string Found = "Found";
        private const string NotFound = "Not found";

        /// <summary>
        /// Stands in where a type has no stat action; leaves tp as it is.
        /// </summary>
        public static TestParameters NoStatAction(TestParameters tp)
        {
            return tp;
        }

        /// <summary>
        /// Stands in where a type has no test action; leaves tp as it is.
        /// </summary>
        public static TestParameters NoTestAction(TestParameters tp)
        {
            return tp;
        }

        public static TestParameters AlwaysFalse(TestParameters tp)
        {
            return Test(tp, () => bool.FalseString, found => false);
        }

        /// <summary>
        /// Reports the one value that read gives as a row named name.
        /// </summary>
        private static TestParameters Stat(TestParameters tp, string name, Func<string> read)
        {
            string found;
            try
            {
                found = read();
            }
            catch (Exception ex)
            {
                return Report(tp, name, ex.Message, false);
            }
            return Report(tp, name, found, true);
        }

        /// <summary>
        /// Reports one row per name and value that read gives; ActualValue is the number of rows.
        /// </summary>
        private static TestParameters StatRows(TestParameters tp, Func<IEnumerable<KeyValuePair<string, string>>> read)
        {
            List<KeyValuePair<string, string>> rows;
            try
            {
                rows = read().ToList();
            }
            catch (Exception ex)
            {
                return Report(tp, TestType.GetName(tp.Type), ex.Message, false);
            }
            ResultsOf(tp);
            foreach (KeyValuePair<string, string> row in rows)
                AddRow(tp, row.Key, row.Value, true);
            tp.ActualValue = rows.Count.ToString(CultureInfo.InvariantCulture);
            return tp;
        }

        /// <summary>
        /// Reads a value and decides whether it passes; either step throwing fails the test with
        /// the exception's message.
        /// </summary>
        private static TestParameters Test(TestParameters tp, Func<string> read, Func<string, bool> passes)
        {
            string found;
            bool passed;
            try
            {
                found = read();
                passed = passes(found);
            }
            catch (Exception ex)
            {
                return Report(tp, TestType.GetName(tp.Type), ex.Message, false);
            }
            return Report(tp, TestType.GetName(tp.Type), found, passed);
        }

        /// <summary>
        /// Passes when exists gives true; the row reads Found or Not found.
        /// </summary>
        private static TestParameters TestExists(TestParameters tp, Func<bool> exists)
        {
            return Test(tp, () => exists() ? Found : NotFound, found => found == Found);
        }

        private static TestParameters Report(TestParameters tp, string name, string value, bool isGood)
        {
            tp.ActualValue = value;
            AddRow(tp, name, value, isGood);
            return tp;
        }

        private static void AddRow(TestParameters tp, string name, string value, bool isGood)
        {
            ResultsOf(tp).Add(new ProcessResult
                               {
                                   TestId = tp.Type,
                                   TestName = TestType.GetName(tp.Type),
                                   Name = name,
                                   Value = value,
                                   IsGood = isGood
                               });
        }

        /// <summary>
        /// tp.Results, created when it is null, so even a stat that reports no rows leaves a list.
        /// </summary>
        private static List<ProcessResult> ResultsOf(TestParameters tp)
        {
            if (tp.Results == null)
                tp.Results = new List<ProcessResult>();
            return tp.Results;
        }

        private static KeyValuePair<string, string> Row(string name, string value)
        {
            return new KeyValuePair<string, string>(name, value);
        }

        private static decimal Number(string text)
        {
            return decimal.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        private static string NumberText(decimal number)
        {
            return number.ToString(CultureInfo.InvariantCulture);
        }

        private static bool AtLeast(string found, string wanted)
        {
            return Number(found) >= Number(wanted);
        }

        private static bool SameText(string found, string wanted)
        {
            return string.Equals(found, wanted, StringComparison.OrdinalIgnoreCase);
        }

        private static int CompareVersions(string found, string wanted)
        {
            return new VersionStringComparer().Compare(found, wanted);
        }
    }
}
