// Stand-in of Mono.Android's Android.Net and Android.Net.Wifi: only the members the app calls. The device file
// fills these; SetWifiEnabled and Disconnect change the device's state.
namespace Android.Net
{
    public class Uri
    {
        readonly string text;

        Uri(string text) { this.text = text; }

        public static Uri Parse(string uriString) => new Uri(uriString);

        public override string ToString() => text;
    }

    public class ConnectivityManager
    {
        public NetworkInfo ActiveNetworkInfo { get; set; }
    }

    public class NetworkInfo
    {
        public ConnectivityType Type { get; set; }
    }

    public enum ConnectivityType { Mobile = 0, Wifi = 1, Ethernet = 9, Vpn = 17 }

    public class DhcpInfo
    {
        public int Dns1, Dns2, Gateway, ServerAddress, Netmask;
    }
}

namespace Android.Net.Wifi
{
    public class WifiManager
    {
        public DhcpInfo DhcpInfo { get; set; }
        public WifiInfo ConnectionInfo { get; set; }
        public bool IsWifiEnabled { get; set; }
        public bool IsScanAlwaysAvailable { get; set; }
        public bool IsP2pSupported { get; set; }
        public bool IsEnhancedPowerReportingSupported { get; set; }
        public bool IsDeviceToApRttSupported { get; set; }
        public bool IsTdlsSupported { get; set; }
        public bool Supports5GHzBand { get; set; }

        public bool Is5GHzBandSupported() => Supports5GHzBand;

        public bool Disconnect()
        {
            ConnectionInfo = new WifiInfo { SSID = "<unknown ssid>", NetworkId = -1 };
            return true;
        }

        /// <summary>
        /// Always sets the flag and returns true, whatever SdkInt is. From API 29, Android refuses
        /// this to apps and returns false.
        /// </summary>
        public bool SetWifiEnabled(bool enabled)
        {
            IsWifiEnabled = enabled;
            return true;
        }
    }

    public class WifiInfo
    {
        public string SSID, BSSID, MacAddress;
        public int Frequency, NetworkId, Rssi, LinkSpeed, IpAddress;
    }
}
