/*
 * Runs a console demo of the data library, with each call made in turn and its result printed.
 * log4net is configured first so that errors logged by SafeFormat reach the console. Later steps
 * reuse earlier objects: the package FirmwareVersion feeds the inverter record's firmware string.
 * The only step expected to throw is the three-part SR string, which is caught as a
 * FormatException.
 */
using System;
using ALTEVEL.Data;
using ALTEVEL.Data.Exceptions;
using log4net;
using log4net.Config;

namespace ALTEVEL.Data.Example
{
    /// <summary>
    /// Uses each part of the library once, as a commissioning application would.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            BasicConfigurator.Configure(LogManager.GetRepository(typeof(Program).Assembly));

            // The tests expect these four values to come from the attributes of the assembly that
            // first reads them.
            Console.WriteLine("{0} {1} by {2}, {3}", AssemblyInformation.ProductName, AssemblyInformation.ProductVersion,
                AssemblyInformation.CompanyName, AssemblyInformation.Copyright);

            Console.WriteLine("Inverter {0} found".SafeFormat("SN-1001"));
            // The pattern names index 1 but gets one argument, so the tests expect an error to be
            // logged and "Inverter {1} found, SN-1001" to be returned instead of an exception.
            Console.WriteLine("Inverter {1} found".SafeFormat("SN-1001"));

            FirmwareVersion device = new FirmwareVersion(29, 21);
            // The tests make 29.21 the first version with self-test and 31.12 the first with
            // custom options, so this prints True and False for the two flags.
            Console.WriteLine("29.21 against {0}.{1}: {2}, self-test {3}, custom options {4}",
                FirmwareVersion.SecondSupportedDeviceFirmwareVersion.MajorVersion,
                FirmwareVersion.SecondSupportedDeviceFirmwareVersion.MinorVersion,
                device.CompareTo(FirmwareVersion.SecondSupportedDeviceFirmwareVersion),
                device.IsSelfTestEnabled, device.IsSelfTestWithCustomOptionsEnabled);

            // The tests expect the string constructors to write regex match lines to the console
            // and to leave MajorVersion and MinorVersion at 0.
            FirmwareVersion package = new FirmwareVersion("RFP-123A456-7-8-S", "100.29.21.00", "b7");
            Console.WriteLine("From strings: {0} {1} {2} is {3}.{4}", package.PackageVersion, package.Version, package.Build,
                package.MajorVersion, package.MinorVersion);

            // The four dot-separated numbers become SR type major 1, SR type minor 2 and version
            // 31.12.
            SrFirmwareVersion sr = SrFirmwareVersion.GetFirmwareVersionFromSrString("1.2.31.12");
            Console.WriteLine("SR type {0}.{1}, version {2}.{3}, custom options {4}", sr.SrTypeMajor, sr.SrTypeMinor,
                sr.MajorVersion, sr.MinorVersion, sr.IsSelfTestWithCustomOptionsEnabled);
            try
            {
                // The tests expect a string with only three parts to throw FormatException.
                SrFirmwareVersion.GetFirmwareVersionFromSrString("1.2.31");
            }
            catch (FormatException)
            {
                Console.WriteLine("\"1.2.31\" is not an SR version");
            }

            InverterConnectionDetails connection = new InverterConnectionDetails("inverter.local", 502, 1, false);
            // DefaultName joins address and port with a hyphen, giving "inverter.local-502".
            Console.WriteLine("Connection {0}, USS address {1}, USS {2}", connection.DefaultName, connection.UssAddress,
                connection.UseUssProtocol);

            InverterInformation inverter = new InverterInformation("SN-1001", "Type A");
            inverter.MAC = "00-11-22-33-44-55";
            inverter.DetectSuccess = true;
            inverter.FirmwareVersion = package.Version;
            inverter.DeviceRelease = "R2";
            inverter.ProductionDate = new DateTime(2026, 3, 1);
            Console.WriteLine("Inverter {0} {1}, MAC {2}, detected {3}, firmware {4}, release {5}, made {6:yyyy-MM-dd}",
                inverter.Serial, inverter.InverterType, inverter.MAC, inverter.DetectSuccess, inverter.FirmwareVersion,
                inverter.DeviceRelease, inverter.ProductionDate);

            ParameterID parameter = new ParameterID();
            parameter.Pnu = 1082;
            parameter.Index = 2;
            Console.WriteLine("Parameter {0}[{1}]", parameter.Pnu, parameter.Index);

            // The message is fixed and the wrapped exception is kept as InnerException.
            PasswordNotSetException error = new PasswordNotSetException(new UnauthorizedAccessException("level 3"));
            Console.WriteLine("{0} ({1})", error.Message, error.InnerException.Message);
        }
    }
}
