/*
 * Tests FirmwareVersion comparison, its capability thresholds and its string constructors, plus
 * parsing of SR version strings. The string constructors are run with Console.Out redirected,
 * because they print regex match details that the test checks. The tests expect those constructors
 * to store the strings and leave the numeric version at 0.0, so every capability stays off.
 */
using System;
using System.IO;
using ALTEVEL.Data;
using Xunit;

namespace ALTEVEL.Data.Tests
{
    public class FirmwareVersionTests
    {
        [Fact]
        public void ComparesMajorThenMinorAsNumbers()
        {
            // Minors compare as numbers, so 4.10 is above 4.9 even though "10" sorts before "9" as
            // text.
            Assert.Equal(1, new FirmwareVersion(4, 10).CompareTo(new FirmwareVersion(4, 9)));
            Assert.Equal(1, new FirmwareVersion(5, 0).CompareTo(new FirmwareVersion(4, 10)));
            Assert.Equal(-1, new FirmwareVersion(3, 99).CompareTo(new FirmwareVersion(4, 0)));
            Assert.Equal(-1, new FirmwareVersion(4, 9).CompareTo(new FirmwareVersion(4, 10)));
            Assert.Equal(0, new FirmwareVersion(4, 10).CompareTo(new FirmwareVersion(4, 10)));
            // A default instance compares equal to 0.0.
            Assert.Equal(0, new FirmwareVersion().CompareTo(new FirmwareVersion(0, 0)));
        }

        [Fact]
        public void CapabilitiesStartAtTheirThresholds()
        {
            // Self-test is enabled from 29.21 upwards, inclusive.
            Assert.False(new FirmwareVersion(29, 20).IsSelfTestEnabled);
            Assert.True(new FirmwareVersion(29, 21).IsSelfTestEnabled);
            Assert.True(new FirmwareVersion(30, 0).IsSelfTestEnabled);
            // Custom options are enabled from 31.12 upwards, inclusive.
            Assert.False(new FirmwareVersion(31, 11).IsSelfTestWithCustomOptionsEnabled);
            Assert.True(new FirmwareVersion(31, 12).IsSelfTestWithCustomOptionsEnabled);
            Assert.False(new FirmwareVersion().IsSelfTestEnabled);
        }

        [Fact]
        public void DeviceStringsAreKeptAndEchoedButGiveNoNumbers()
        {
            // Console output is redirected into a StringWriter and restored in finally, even if a
            // constructor throws.
            TextWriter before = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            FirmwareVersion package, versionAndBuild, all;
            try
            {
                package = new FirmwareVersion("RFP-123A456-7-8-S");
                versionAndBuild = new FirmwareVersion("100.29.21.00", "b7");
                all = new FirmwareVersion("RFP-123A456-7-8-L", "100.31.12.00", "b8");
            }
            finally
            {
                Console.SetOut(before);
            }

            // Only the package string ending in "-S" captures a group, 'S' at index 16. The two
            // other calls print empty groups, including the one whose package ends in "-L".
            Assert.Equal(
                "Match1\nGroup1='S'\nCapture0='S', Position=16\nGroup2=''\n" +
                "Match1\nGroup1=''\nGroup2=''\n" +
                "Match1\nGroup1=''\nGroup2=''\n",
                output.ToString().Replace(Environment.NewLine, "\n"));

            // Strings that were not passed are stored as empty strings.
            Assert.Equal(("RFP-123A456-7-8-S", "", ""), (package.PackageVersion, package.Version, package.Build));
            Assert.Equal(("", "100.29.21.00", "b7"), (versionAndBuild.PackageVersion, versionAndBuild.Version, versionAndBuild.Build));
            Assert.Equal(("RFP-123A456-7-8-L", "100.31.12.00", "b8"), (all.PackageVersion, all.Version, all.Build));
            foreach (FirmwareVersion version in new[] { package, versionAndBuild, all })
            {
                // None of the string constructors sets the numbers, so each stays at 0.0 and both
                // capability flags are false.
                Assert.Equal((0, 0), (version.MajorVersion, version.MinorVersion));
                Assert.False(version.IsSelfTestEnabled);
                Assert.False(version.IsSelfTestWithCustomOptionsEnabled);
            }
        }

        [Fact]
        public void SrStringGivesTypeAndVersion()
        {
            // The parts map in order to SR type major, SR type minor, major and minor.
            SrFirmwareVersion version = SrFirmwareVersion.GetFirmwareVersionFromSrString("1.2.29.21");

            Assert.Equal((1, 2, 29, 21), (version.SrTypeMajor, version.SrTypeMinor, version.MajorVersion, version.MinorVersion));
            Assert.True(version.IsSelfTestEnabled);
            Assert.False(version.IsSelfTestWithCustomOptionsEnabled);
        }

        /// <summary>
        /// Cases: too few parts, and a part that is not a number.
        /// </summary>
        [Theory]
        [InlineData("1.2.29")]
        [InlineData("1.2.x.21")]
        public void BadSrStringThrowsFormatException(string srVersion)
        {
            Assert.Throws<FormatException>(() => SrFirmwareVersion.GetFirmwareVersionFromSrString(srVersion));
        }
    }
}
