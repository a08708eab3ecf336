/*
 * Covers the lookups around test types: conversion from an id or a name, the name-sorted copy,
 * help entries, placeholder expansion and copying in TestParameters, and numeric version
 * comparison. Id 18, which has no type, serves as the unknown case.
 */
using System.Linq;
using Xunit;

// Registry keys, environment variables, WMI_STANDIN and the forms are shared by the whole
// process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Configurator.Tests
{
    public class TestTypeTests
    {
        [Fact]
        public void FindsTypesByIdAndByNameAndNamesUnknownIds()
        {
            TestType byId = 2;
            TestType byName = "file exists";
            TestType unknown = 18;

            Assert.Same(TestType.FileExists, byId);
            Assert.Same(TestType.FileExists, byName);
            Assert.Null(unknown);
            // Names match exactly as stored, trailing space included: type 66's name ends in a
            // space, so the form without the space finds nothing.
            Assert.Null((TestType)"Windows Edition");
            Assert.Equal(66, (int)(TestType)"Windows Edition ");
            Assert.Equal("Invalid Test Type: 18", TestType.GetName(18));
        }

        [Fact]
        public void SortOrdersACopyByName()
        {
            var sorted = TestType.Sort();

            Assert.Equal(TestType.Values.Count, sorted.Count);
            Assert.Equal("Always False", sorted.First().Value.ToString());
            Assert.True(sorted.Zip(sorted.Skip(1), (a, b) => a.Value.ToString().CompareTo(b.Value.ToString()) <= 0).All(x => x));
            // Values still starts at id 0, so Sort left the original order alone.
            Assert.Equal(0, TestType.Values.First().Key);
        }

        [Fact]
        public void GetHelpFindsEntriesAndGivesNullForGaps()
        {
            Assert.Equal("Full path of file to test.", TestHelp.GetHelp(2).Check);
            Assert.Null(TestHelp.GetHelp(18));
        }

        [Fact]
        public void ParametersExpandOnePlaceholderOnReadAndCopyTakesTheExpandedValues()
        {
            var source = new TestParameters
                             {
                                 MosaiqAppPath = @"C:\App",
                                 MosaiqDataPath = @"D:\Data",
                                 Check = @"{MOSAIQ_APP}\x.exe",
                                 Data = @"{MOSAIQ_APP}\{MOSAIQ_DATA}",
                                 DbPort = "1433",
                                 ActualValue = "found"
                             };
            Assert.Equal(@"C:\App\x.exe", source.Check);
            // Only {MOSAIQ_APP} is expanded; {MOSAIQ_DATA} stays literal even though
            // MosaiqDataPath is set.
            Assert.Equal(@"C:\App\{MOSAIQ_DATA}", source.Data);

            var copy = new TestParameters();
            // Data flows from the argument into the receiver: copy, not source, ends up holding
            // the values.
            copy.CopyTo(source);
            // Changing source afterwards shows that copy kept the expanded text rather than the
            // template. ActualValue is not copied.
            source.MosaiqAppPath = @"E:\Other";

            Assert.Equal(@"C:\App\x.exe", copy.Check);
            Assert.Equal(@"E:\Other\x.exe", source.Check);
            Assert.Equal("1433", copy.DbPort);
            Assert.Null(copy.ActualValue);
        }

        [Fact]
        public void VersionsCompareByNumericParts()
        {
            var comparer = new VersionStringComparer();

            // Parts compare as numbers, so 1.10 beats 1.9. Missing trailing parts count as 0, so
            // 1.2 equals 1.2.0 and 1.2.1 ranks above 1.2.
            Assert.True(comparer.Compare("1.10", "1.9") > 0);
            Assert.True(comparer.Compare("1.9", "1.10") < 0);
            Assert.Equal(0, comparer.Compare("1.2", "1.2.0"));
            Assert.True(comparer.Compare("1.2.1", "1.2") > 0);
        }
    }
}
