using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace ALTEVEL.Data
{
    /// <summary>
    /// Ordering uses MajorVersion then MinorVersion only. The Version, Build and PackageVersion
    /// strings play no part in CompareTo.
    /// </summary>
    public class FirmwareVersion : IComparable<FirmwareVersion>
    {
        public static readonly string CustomizedFwp = "Customized";

        public static readonly FirmwareVersion SecondSupportedDeviceFirmwareVersion = new FirmwareVersion(4, 10);

        /// <summary>
        /// A device at 29.21 or later counts as self-test capable. For example, 29.20 does not and
        /// 30.0 does.
        /// </summary>
        public static readonly FirmwareVersion SelfTestEnabledFirmwareVersion = new FirmwareVersion(29, 21);

        /// <summary>
        /// Threshold for IsSelfTestWithCustomOptionsEnabled, compared the same numeric way as the
        /// self-test threshold.
        /// </summary>
        public static readonly FirmwareVersion SelfTestWithCustomOptionsEnabledFirmwareVersion = new FirmwareVersion(31, 12);

        /// <summary>
        /// Matches for example "RFP-123A456-7-8-S": three digits, one word character, three digits,
        /// two numbers, then S or L. Case is ignored where used.
        /// </summary>
        public static readonly string PackageVersionPattern = @"RFP-\d{3,3}\w\d{3,3}-\d+-\d+-(S|L)";
        public static readonly string VersionPattern = @"\d{3,3}.\d{2,2}.\d{2,2}.\d{2,2}";
        //  xxx.xx.xx.xx where x is any digit

        public FirmwareVersion(string firmwarePackageVersion, string firmwareVersion, string firmwareBuild)
        {
            // The match below only writes to the console. MajorVersion and MinorVersion stay 0, so
            // this instance compares as 0.0.
            this.Version = firmwareVersion;
            this.Build = firmwareBuild;
            this.PackageVersion = firmwarePackageVersion;

            // Construct an evaluator for a regular expression with a capturing group.  
            Regex rgxVersionInfo = new Regex(VersionPattern, RegexOptions.IgnoreCase);

            // Match text in Version String's that matches the version number pattern
            Match m = rgxVersionInfo.Match(Version);
            int colnum = 0;
            // Display the capture collection for any match.
            for (; m.Success; m = m.NextMatch())
            {
                Console.WriteLine("Match" + ++colnum);

                for (int groupnum = 1; groupnum <= 2; ++groupnum)
                {
                    Group g = m.Groups[groupnum];
                    Console.WriteLine("Group" + groupnum + "='" + g + "'");

                    // Get the collection of all captures for this group.
                    CaptureCollection cc = g.Captures;

                    // Capture all the matching data in the version string (should be only 1)
                    for (int captnum = 0; captnum < cc.Count; ++captnum)
                    {
                        Capture c = cc[captnum];
                        Console.WriteLine("Capture" + captnum + "='" + c + "', Position=" + c.Index);
                    }
                }
            }

            // Because both parts are 0, IsSelfTestEnabled and IsSelfTestWithCustomOptionsEnabled
            // are false for versions built from strings.
            this.MajorVersion = 0; // unknown
            this.MinorVersion = 0; // unknown
        }
        public FirmwareVersion(string firmwareVersion, string firmwareBuild)
        {
            // Same as the three-string constructor, but with PackageVersion empty; the numeric
            // parts still end at 0.
            this.Version = firmwareVersion;
            this.Build = firmwareBuild;
            this.PackageVersion = string.Empty;

            // Construct an evaluator for a regular expression with a capturing group.  
            Regex rgxVersionInfo = new Regex(VersionPattern, RegexOptions.IgnoreCase);

            // Match text in Version String's that matches the version number pattern
            Match m = rgxVersionInfo.Match(Version);
            int colnum = 0;
            // Display the capture collection for any match.
            for (; m.Success; m = m.NextMatch())
            {
                Console.WriteLine("Match" + ++colnum);

                for (int groupnum = 1; groupnum <= 2; ++groupnum)
                {
                    Group g = m.Groups[groupnum];
                    Console.WriteLine("Group" + groupnum + "='" + g + "'");

                    // Get the collection of all captures for this group.
                    CaptureCollection cc = g.Captures;

                    // Capture all the matching data in the version string (should be only 1)
                    for (int captnum = 0; captnum < cc.Count; ++captnum)
                    {
                        Capture c = cc[captnum];
                        Console.WriteLine("Capture" + captnum + "='" + c + "', Position=" + c.Index);
                    }
                }
            }

            this.MajorVersion = 0; // unknown
            this.MinorVersion = 0; // unknown
        }

        public FirmwareVersion(string firmwarePackageVersion)
        {
            this.Version = string.Empty;
            this.Build = string.Empty;
            // The package string is only matched and echoed. MajorVersion and MinorVersion keep
            // their default of 0.
            this.PackageVersion = firmwarePackageVersion;

            Regex rgxFirmwarePackageVersion = new Regex(PackageVersionPattern, RegexOptions.IgnoreCase);
            // Match text in Version String's that matches the version number pattern
            Match m = rgxFirmwarePackageVersion.Match(PackageVersion);
            int colnum = 0;
            // Display the capture collection for any match.
            for (; m.Success; m = m.NextMatch())
            {
                Console.WriteLine("Match" + ++colnum);

                for (int groupnum = 1; groupnum <= 2; ++groupnum)
                {
                    Group g = m.Groups[groupnum];
                    Console.WriteLine("Group" + groupnum + "='" + g + "'");

                    // Get the collection of all captures for this group.
                    CaptureCollection cc = g.Captures;

                    // Capture all the matching data in the package version string
                    for (int captnum = 0; captnum < cc.Count; ++captnum)
                    {
                        Capture c = cc[captnum];
                        Console.WriteLine("Capture" + captnum + "='" + c + "', Position=" + c.Index);
                    }
                }
            }
        }

        /// <summary>
        /// This is the only constructor here that sets the numbers CompareTo uses; the strings are
        /// left empty.
        /// </summary>
        public FirmwareVersion(int majorVersion, int minorVersion)
        {
            this.Version = string.Empty;
            this.Build = string.Empty;
            this.PackageVersion = string.Empty;
            this.MajorVersion = majorVersion;
            this.MinorVersion = minorVersion;
        }

        /// <summary>
        /// 0.0 sorts below any version with a positive part, so both capability flags are false.
        /// </summary>
        public FirmwareVersion()
            : this(0, 0)
        {
        }

        /// <summary>
        /// The protected setters let subclasses such as SrFirmwareVersion fill in parsed values.
        /// </summary>
        public string Version { get; protected set; }

        public string Build { get; protected set; }

        public string PackageVersion { get; protected set; }

        public int MajorVersion { get; protected set; }

        public int MinorVersion { get; protected set; }

        #region Capabilities

        public bool IsSelfTestEnabled
        {
            get
            {
                // Uses >= 0 so the threshold version itself counts as supported.
                return this.CompareTo(FirmwareVersion.SelfTestEnabledFirmwareVersion) >= 0;
            }
        }

        public bool IsSelfTestWithCustomOptionsEnabled
        {
            get
            {
                return this.CompareTo(FirmwareVersion.SelfTestWithCustomOptionsEnabledFirmwareVersion) >= 0;
            }
        }

        #endregion // Capabilities

        /// <summary>
        /// Returns 1, 0 or -1, comparing major and then minor as numbers. For example, 4.10 against
        /// 4.9 gives 1, and 3.99 against 4.0 gives -1.
        /// </summary>
        public int CompareTo(FirmwareVersion other)
        {
            if (this.MajorVersion > other.MajorVersion)
            {
                return 1;
            }
            if (this.MajorVersion == other.MajorVersion && this.MinorVersion > other.MinorVersion)
            {
                return 1;
            }
            if (this.MajorVersion == other.MajorVersion && this.MinorVersion == other.MinorVersion)
            {
                return 0;
            }
            return -1;
        }
    }
}
