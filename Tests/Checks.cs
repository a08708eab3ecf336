using System;
using System.Linq;

namespace Configurator.Tests
{
    /// <summary>
    /// Runs a check type the way the example does: its stat action, then its test action, on one
    /// TestParameters.
    /// </summary>
    internal static class Checks
    {
        public static TestParameters Run(int id, string check = "", string data = "", string value = "",
                                         Action<TestParameters> setUp = null)
        {
            TestType type = id;
            TestParameters tp = new TestParameters { Type = type, Check = check, Data = data, Value = value };
            if (setUp != null)
                setUp(tp);
            type.StatAction(tp);
            type.TestAction(tp);
            return tp;
        }

        /// <summary>
        /// The test action's row, the last one added.
        /// </summary>
        public static bool Passed(TestParameters tp)
        {
            return tp.Results.Last().IsGood;
        }

        /// <summary>
        /// The stat action's first row's value.
        /// </summary>
        public static string Stat(TestParameters tp)
        {
            return tp.Results.First().Value;
        }
    }
}
