/*
 * Plain holder of an inverter's identity, detection result, firmware text and commissioning data.
 * The two-argument constructor fills only Serial and InverterType, leaving the rest null, false or
 * DateTime.MinValue.
 */
using System;
using System.Net.NetworkInformation;

namespace ALTEVEL.Data
{
    public class InverterInformation
    {
        public InverterInformation()
        {
        }

        public InverterInformation(string serial, string inverterType)
        {
            this.Serial = serial;
            this.InverterType = inverterType;
        }


        public string MAC { get; set; }
        public string Serial { get; set; }
        public string InverterType { get; set; }
        public bool DetectSuccess { get; set; }
        public string FirmwareVersion { get; set; }

        // Product Commissioning Data
        public string DeviceRelease { get; set; }
        public DateTime ProductionDate { get; set; }
    }
}
