using System;
using System.Xml.Serialization;

namespace ALTEVEL.Data
{
    public class SrFirmwareVersion : FirmwareVersion
    {
        public int SrTypeMajor
        {
            get;
            protected set;
        }

        public int SrTypeMinor
        {
            get;
            protected set;
        }

        public static SrFirmwareVersion GetFirmwareVersionFromSrString( string srVersion )
        {
            SrFirmwareVersion version = null;

            string[] parts = srVersion.Split('.');

            // Any part count other than four throws FormatException, and Int32.Parse also throws
            // on non-numeric parts.
            if (parts.Length != 4)
            {
                throw new FormatException();
            }

            version = new SrFirmwareVersion();
            version.SrTypeMajor = Int32.Parse(parts[0]);
            version.SrTypeMinor = Int32.Parse(parts[1]);
            version.MajorVersion = Int32.Parse(parts[2]);
            version.MinorVersion = Int32.Parse(parts[3]);

            return version;
        }
    }
}
