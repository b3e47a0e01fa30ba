/*
 * Wraps the Wi-Fi and connectivity services to report link details and DHCP addresses as display
 * values. The constructor stores only the Wi-Fi manager and the DHCP info. Connection info and
 * active network info stay null until Refresh runs, so Refresh must come before any getter that
 * reads them. The platform returns addresses as ints, and intToIp turns them into dotted text.
 * Snapshot getters return the same values until the next Refresh, while the Is... getters read the
 * manager live.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System;
using System.IO.Compression;
using static Android.Net.Wifi.WifiManager;

namespace Utility
{
    class WifiStatus
    {
        Android.Net.Wifi.WifiManager manager;
        Android.Net.DhcpInfo dhcp;
        Android.Net.Wifi.WifiInfo wifiInfo;
        Context context;
        Android.Net.NetworkInfo networkInfo;


        public WifiStatus(Context context)
        {
            this.context = context;
            manager = context.GetSystemService(Context.WifiService) as Android.Net.Wifi.WifiManager;
            // DHCP info is read here, so the DHCP getters work before Refresh, but the
            // connection-info getters do not.
            dhcp = manager.DhcpInfo;
        }

        /// <summary>
        /// Re-fetches all three snapshots. setValues calls this first on every load.
        /// </summary>
        public void Refresh()
        {
            manager = context.GetSystemService(Context.WifiService) as Android.Net.Wifi.WifiManager;
            dhcp = manager.DhcpInfo;
            wifiInfo = manager.ConnectionInfo;
            Android.Net.ConnectivityManager conn = context.GetSystemService(Context.ConnectivityService) as Android.Net.ConnectivityManager;
            // ActiveNetworkInfo is null when there is no connection. GetNetworkType then returns
            // "UnKnown".
            networkInfo = conn.ActiveNetworkInfo;
        }

        public string GetNetworkType()
        {
            if (networkInfo == null) return "UnKnown";
            if (networkInfo.Type == Android.Net.ConnectivityType.Wifi)
                return "WIFI";
            else if (networkInfo.Type == Android.Net.ConnectivityType.Mobile)
                return "Mobile";
            else if (networkInfo.Type == Android.Net.ConnectivityType.Vpn)
                return "VPN";
            else if (networkInfo.Type == Android.Net.ConnectivityType.Ethernet)
                return "Ethernet";
            else
                return "UnKnown";
        }

        /// <summary>
        /// Returns the SSID exactly as the platform gives it, which may be wrapped in double
        /// quotes.
        /// </summary>
        public string GetSSIDRaw() => wifiInfo.SSID;

        public string GetSSIDProcessed()
        {
            // A disabled radio, or an enabled one that is not associated (network id -1), is not
            // connected.
            if (IsWifiEnabled() == false || wifiInfo.NetworkId == -1) return "Not Connected";
            return wifiInfo.SSID;
        }

        public string GetBSSID() => wifiInfo.BSSID;
        public int GetFrequencyMhz() => wifiInfo.Frequency;
        public int GetNetworkId() => wifiInfo.NetworkId;
        public string GetMacAddress() => wifiInfo.MacAddress;
        /// <summary>
        /// RSSI is in dBm and is usually negative, for example -55.
        /// </summary>
        public int GetSignalStrengthDdBm() => wifiInfo.Rssi;
        public int GetLinkSpeedMBPS() => wifiInfo.LinkSpeed;
        public int GetIpAddress() => wifiInfo.IpAddress;
        public string GetIpAddressString() => intToIp(wifiInfo.IpAddress);
        public int GetDns1() => dhcp.Dns1;
        public string GetDns1AsString() => intToIp(dhcp.Dns1);
        public int GetDns2() => dhcp.Dns2;
        public string GetDns2AsString() => intToIp(dhcp.Dns2);
        public int GetGateway() => dhcp.Gateway;
        public string GetGatewayAsString() => intToIp(dhcp.Gateway);
        public int GetServerAdd() => dhcp.ServerAddress;
        public string GetServerAddAsString() => intToIp(dhcp.ServerAddress);
        public int GetSubnetMask() => dhcp.Netmask;
        public string GetSubnetMaskAsString() => intToIp(dhcp.Netmask);

        public bool IsWifiEnabled() => manager.IsWifiEnabled;
        public bool IsScanningAlwaysEnable() => manager.IsScanAlwaysAvailable;
        public bool IsP2pSupported() => manager.IsP2pSupported;
        public bool IsEnhancedPowerReportingSupported() => manager.IsEnhancedPowerReportingSupported;
        public bool IsWifi5GhzBandSupported() => manager.Is5GHzBandSupported();
        public bool IsWifiDeviceToApRttSupported() => manager.IsDeviceToApRttSupported;
        public bool IsTdlsSupported() => manager.IsTdlsSupported;

        public void DisconnectConnectedWifi() => manager.Disconnect();
        public void EnableWifi() => manager.SetWifiEnabled(true);
        public void DisableWifi() => manager.SetWifiEnabled(false);

        /// <summary>
        /// Platform addresses store the first octet in the lowest byte, so 0x0101A8C0 becomes
        /// 192.168.1.1. Masking each shifted byte with 0xFF also undoes sign extension when the top
        /// byte is 128 or more.
        /// </summary>
        public string intToIp(int i)
        {
            return (i & 0xFF) + "." +
                    ((i >> 8) & 0xFF) + "." +
                    ((i >> 16) & 0xFF) + "." +
                    ((i >> 24) & 0xFF);
        }

    }


}
