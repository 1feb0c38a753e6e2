/*
 * Holds an inverter's network endpoint, a USS address and a flag for using the USS protocol.
 * DefaultName joins address and port with a hyphen, so "host" and port 502 give "host-502".
 */
namespace ALTEVEL.Data
{
    public class InverterConnectionDetails
    {
        public InverterConnectionDetails( string ipAddress, ushort port, byte UssAddress, bool useUss )
        {
            IpAddress = ipAddress;
            Port = port;
            this.UssAddress = UssAddress;
            UseUssProtocol = useUss;
        }

        public InverterConnectionDetails()
        {
        }


        public string IpAddress { get; set; }
        public ushort Port { get; set; }
        public byte UssAddress { get; set; }
        public bool UseUssProtocol { get; set;}

        public string DefaultName
        {
            get 
            {
                return string.Format("{0}-{1}", IpAddress, Port);
            }
        }
    }
}
