/*
 * Tests for the battery, device, memory, root, wifi and JSON request helpers, each run against
 * device state read from a JSON file. Most tests first call Load, optionally editing the parsed
 * device JSON, and only then build the helper so it sees that state. Where a test changes
 * Device.Current afterwards, it either builds a new helper or calls Refresh before asserting. The
 * JSON request test talks to the per-test lookup server that OnDevice starts.
 */
using System;
using System.IO;
using Android.App;
using Newtonsoft.Json.Linq;
using StandIn;
using Utility;
using Xunit;

namespace what_is_My_IP.Tests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so every test gets its own server, table and
    /// device file from the OnDevice constructor.
    /// </summary>
    public class UtilityTests : OnDevice
    {
        [Fact]
        public void BatteryStatusReadsTheStickyIntent()
        {
            // BatteryStatus is constructed after Load, so it reads the loaded battery values.
            Load();
            var battery = new BatteryStatus();

            Assert.Equal(new[] { "Li-ion", "32", "89", "3.9", "3850.0", "USB", "Good", "73%", "27%", "Plugged (USB)", "Charging" }, new[]
            {
                battery.GetTechnology(), battery.GetBatteryTempratureInDegree(), battery.GetBatteryTempratureInFH(),
                battery.GetBatteryVoltageInVolts(), battery.GetBatteryVoltageInMiliVolts(), battery.GetPluggedStatus(),
                battery.GetBatteryHealth(), battery.GetChargeLevel(), battery.GetRemainingChargeLevel(),
                battery.GetCharegerConnectionStatus(), battery.GetBatteryStatus(),
            });
            // The default device file yields an empty string here.
            Assert.Equal("", battery.GetCurrentValue());
            Device.Current.Battery["current_avg"] = new[] { -250, -300 };
            // Two averages come back joined by a comma and a space. The check uses a new instance
            // built after the change.
            Assert.Equal("-250, -300", new BatteryStatus().GetCurrentValue());
        }

        [Theory]
        [InlineData(3, 7, 1, "DisCharching", "Not Charching", "Cold", "AC", "Plugged (AC)")]
        [InlineData(5, 4, 4, "Full", "Full", "Dead", "Wireless", "Wireless")]
        [InlineData(4, 3, 0, "Not Charging", "Not Charging", "OverHeat", "UnPlugged", "UnPlugged")]
        [InlineData(1, 5, 3, "UnKnown", "Not Charging", "OverVoltage", "UnPlugged", "UnPlugged")]
        [InlineData(1, 6, 3, "UnKnown", "Not Charging", "Unknown", "UnPlugged", "UnPlugged")]
        public void BatteryStatusMapsStatusHealthAndPlug(int status, int health, int plugged, params string[] expected)
        {
            // This replaces the whole Battery object, keeping only status, health and plugged.
            // Status 1 gives "UnKnown", health 6 gives "Unknown", and plugged 0 and 3 both give
            // "UnPlugged".
            Load(device => device["Battery"] = JObject.FromObject(new { status, health, plugged }));
            var battery = new BatteryStatus();

            Assert.Equal(expected, new[]
            {
                battery.GetBatteryStatus(), battery.GetRemainingChargeLevel(), battery.GetBatteryHealth(),
                battery.GetPluggedStatus(), battery.GetCharegerConnectionStatus(),
            });
        }

        [Fact]
        public void DeviceInfoReadsBuildDisplayAndStorage()
        {
            Load();
            var info = new DeviceInfo();

            // These expected strings come from the default device.json.
            Assert.Equal(new[] { "Phone x1", "Acme", "x1board", "QP1A.190711.020", "arm64-v8a", "x1hw", "1080 x 2220 Pixels", "420", "29", "Q", "10", "10 GB" }, new[]
            {
                info.GetDeviceModel(), info.GetDeviceManufecturer(), info.GetDeviceBoard(), info.GetDeviceBuildId(),
                info.GetDeviceProcessorType(), info.GetDevicehardare(), info.GetScreenResolution(), info.GetScreenDpiString(),
                info.GetApiLevel(), info.GetOsName(), info.GetOsRelease(), info.GetAvailableStorage(),
            });
            Assert.Equal("acme/x1/x1:10/QP1A.190711.020/1:user/release-keys", info.GetDeviceFingerPrint());
            Assert.Equal(420, info.GetScreenDpi());
            // This float comparison uses 4 decimal places.
            Assert.Equal(6.3f, info.GetScreenSizeInches(), 4);
        }

        [Theory]
        [InlineData("phone x1", "Phone x1")]
        [InlineData("Phone x1", "Phone x1")]
        [InlineData("", "")]
        public void DeviceInfoCapitalizesTheModel(string model, string expected)
        {
            // Only the first letter is raised. An empty model comes back empty rather than
            // failing.
            Load(device => device["Build"]["Model"] = model);

            Assert.Equal(expected, new DeviceInfo().GetDeviceModel());
        }

        /// <summary>
        /// Each unit is 1024 times the one before it. A size of 0 prints an empty number before "
        /// byte". 1610612736 is 1.5 × 1024³, so it prints "1.5 GB".
        /// </summary>
        [Theory]
        [InlineData(0L, " byte")]
        [InlineData(1023L, "1023 byte")]
        [InlineData(1024L, "1 KB")]
        [InlineData(1048576L, "1 MB")]
        [InlineData(1610612736L, "1.5 GB")]
        [InlineData(1L << 40, "1 TB")]
        [InlineData(1L << 50, "1 PB")]
        [InlineData(1L << 60, "1 EB")]
        public void BytesToHumanUnitBoundaries(long size, string expected)
        {
            Assert.Equal(expected, new DeviceInfo().BytesToHuman(size));
        }

        [Fact]
        public void RamManagerReadsAndRefreshesMemory()
        {
            Load();
            var ram = new RamManager(Application.Context);
            // Memory is reported in MB. Here 1536 of 3072 is available, which gives 50%.
            Assert.Equal((3072d, 1536d, 50f), (ram.GetTotalMemory(), ram.GetAvailMemory(), ram.GetMemoryPercentage()));

            // 768 << 20 bytes is 768 MB. After Refresh that is 768 / 3072, which gives 25%.
            Device.Current.Memory.AvailMem = 768L << 20;
            ram.Refresh();

            Assert.Equal((768d, 25f), (ram.GetAvailMemory(), ram.GetMemoryPercentage()));
        }

        [Fact]
        public void RootCheckerFindsTestKeys()
        {
            // The "test-keys" build tag alone makes IsRooted true. Calling Load() again restores
            // the default tags.
            Load(device => device["Build"]["Tags"] = "test-keys");
            Assert.True(new RootChecker().IsRooted());

            Load();
            Assert.False(new RootChecker().IsRooted());
        }

        [Fact]
        public void IsRooted4AsksSu()
        {
            // PATH points at an empty directory, so the first check finds no su at all.
            var bin = Directory.CreateTempSubdirectory().FullName;
            var path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", bin);
            try
            {
                Assert.False(new RootChecker().IsRooted4());
                foreach (var (exit, rooted) in new[] { (255, false), (0, true) })
                {
                    // The fake su reads two input lines and then exits with the given code. Exit
                    // 255 counts as not rooted and exit 0 as rooted.
                    File.WriteAllText(Path.Combine(bin, "su"), $"#!/bin/sh\nread command\nread exit\nexit {exit}\n");
                    // Without the execute bit the script could not be run as su.
                    File.SetUnixFileMode(Path.Combine(bin, "su"), UnixFileMode.UserRead | UnixFileMode.UserExecute);
                    Assert.Equal(rooted, new RootChecker().IsRooted4());
                }
            }
            finally
            {
                // PATH is process-wide, so it is restored even when an assertion throws.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void WifiStatusReadsTogglesAndDisconnects()
        {
            Load();
            var wifi = new WifiStatus(Application.Context);
            wifi.Refresh();

            Assert.Equal((385984704, 16885952, 33663168, 16885952, 16885952, 16777215),
                (wifi.GetIpAddress(), wifi.GetDns1(), wifi.GetDns2(), wifi.GetGateway(), wifi.GetServerAdd(), wifi.GetSubnetMask()));
            // intToIp prints the low byte first: 0xFF000001 gives 1, 0, 0, then 255.
            Assert.Equal(("HomeNet", "1.0.0.255"), (wifi.GetSSIDRaw(), wifi.intToIp(unchecked((int)0xFF000001))));
            Assert.Equal(new[] { true, true, false, true, false, true }, new[]
            {
                wifi.IsScanningAlwaysEnable(), wifi.IsP2pSupported(), wifi.IsEnhancedPowerReportingSupported(),
                wifi.IsWifi5GhzBandSupported(), wifi.IsWifiDeviceToApRttSupported(), wifi.IsTdlsSupported(),
            });

            // The toggle and disconnect calls act on the loaded device state.
            wifi.DisableWifi();
            Assert.False(wifi.IsWifiEnabled());
            wifi.EnableWifi();
            Assert.True(wifi.IsWifiEnabled());
            wifi.DisconnectConnectedWifi();
            // Refresh is needed before GetNetworkId shows the disconnect as -1.
            wifi.Refresh();
            Assert.Equal(-1, wifi.GetNetworkId());
        }

        [Theory]
        [InlineData("Mobile", "Mobile")]
        [InlineData("Vpn", "VPN")]
        [InlineData("Ethernet", "Ethernet")]
        [InlineData(7, "UnKnown")]
        public void WifiStatusMapsTheNetworkType(object type, string expected)
        {
            // Type may be given as a name or a number. "Vpn" is shown as "VPN", and the unlisted 7
            // falls back to "UnKnown".
            Load(device => device["Connectivity"]["ActiveNetworkInfo"]["Type"] = JToken.FromObject(type));
            var wifi = new WifiStatus(Application.Context);
            wifi.Refresh();

            Assert.Equal(expected, wifi.GetNetworkType());
        }

        [Fact]
        public void JsonRequestGetsTheBodyNullOnAFailedStatusAndThrowsWhenUnreachable()
        {
            Load();
            // This URL targets the per-test lookup server, whose table holds the Wellington row.
            var url = $"http://127.0.0.1:{Server.Port}/json/";

            Assert.Equal("Wellington", new JsonRequest(url).MakeJsonRequest<IpObjForJson>().city);
            // A path the server does not serve gives a failed status, which yields null rather
            // than an exception.
            Assert.Null(new JsonRequest(url + "missing").MakeJsonRequest<IpObjForJson>());
            // Once the server is disposed its port no longer answers, so the request throws.
            Server.Dispose();
            Assert.Throws<Exception>(() => new JsonRequest(url).MakeJsonRequest<IpObjForJson>());
        }
    }
}
