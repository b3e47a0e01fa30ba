using System.Collections.Generic;
using System.Linq;
using StandIn;
using Xunit;

namespace what_is_My_IP.Tests
{
    public class MainScreenTests : OnDevice
    {
        /// <summary>
        /// The store link that the app puts after a newline at the end of every text it shares, and
        /// that it opens for rating.
        /// </summary>
        const string StoreLink = "https://play.google.com/store/apps/details?id=com.example.what_is_my_ip&hl=en";

        [Fact]
        public void LaunchShowsTheLookupAndTheDevice()
        {
            var texts = Launch();

            // The whole log is compared, so launch shows no interstitial. The progress dialog
            // shows before both banners load and is dismissed before the success toast.
            Assert.Equal(new[] { "progress shown: Please wait... / Loading data...", "banner loaded: bannerAd1", "banner loaded: bannerAd2",
                "progress dismissed", "toast: Data has loaded properly." }, Log);
            // main_ip_tv and hostAdd hold the lookup's answer: the caller's address as the
            // loopback lookup server sees it. The rest come from the device file, e.g. Rssi -55
            // becomes "-55 dBm" and a link speed of 72 becomes "72Mbps".
            var expected = new Dictionary<string, string>
            {
                ["main_ip_tv"] = "127.0.0.1", ["hostAdd"] = "127.0.0.1", ["city"] = "Wellington", ["region"] = "Wellington",
                ["country"] = "New Zealand", ["latitude"] = "-41.2866", ["longitude"] = "174.7756", ["signal"] = "-55 dBm",
                ["speed"] = "72Mbps", ["ssid"] = "HomeNet", ["ip"] = "192.168.1.23", ["macAdd"] = "02:00:00:00:00:00",
                ["mask"] = "255.255.255.0", ["gatewayadd"] = "192.168.1.1", ["dns1"] = "192.168.1.1", ["dns2"] = "192.168.1.2",
                ["localhostAdd"] = "127.0.0.1", ["frequency"] = "2437 Mhz", ["bssIdadd"] = "a4:2b:b0:11:22:33",
                ["server_add"] = "192.168.1.1", ["wifiType"] = "WIFI", ["netWorkid"] = "3", ["link_one"] = "data comes from (http://freegeoip.net)",
            };
            // Only the listed ids are compared. A listed id missing from texts throws
            // KeyNotFoundException instead of failing the equality.
            Assert.Equal(expected, expected.Keys.ToDictionary(id => id, id => texts[id]));
        }

        [Fact]
        public void UnreachableLookupKeepsTheDeviceFieldsAndSharesThePrivateAddress()
        {
            // With the server stopped before launch, the lookup cannot connect, but the device
            // fields are still filled from the device alone.
            Server.Dispose();
            var texts = Launch();

            Assert.Equal("toast: Unable to connect to the server......SORRY!", Log.Last());
            // The public address view is never set on this path, so its text stays null.
            Assert.Null(texts["main_ip_tv"]);
            Assert.Equal(("192.168.1.23", "-55 dBm", "3"), (texts["ip"], texts["signal"], texts["netWorkid"]));
            Host.Tap("shareBtn");
            Assert.Contains($"intent: android.intent.action.SEND text/plain My Private Address is: 192.168.1.23\n{StoreLink}", Log);
        }

        [Fact]
        public void EmptyCityShowsTheRegion()
        {
            WriteTable("127.0.0.0,127.255.255.255,NZ,New Zealand,CAN,Canterbury,,,Pacific/Auckland,-43.5,172.6,0");

            Assert.Equal("Canterbury", Launch()["city"]);
        }

        [Fact]
        public void WifiDisabledShowsZerosAndNotConnected()
        {
            // The lambda edits the device file's JSON before launch. Here Wi-Fi is off, so signal
            // and speed read zero.
            var texts = Launch(device => device["Wifi"]["IsWifiEnabled"] = false);

            Assert.Equal(("0 dBm", "0Mbps", "Not Connected"), (texts["signal"], texts["speed"], texts["ssid"]));
        }

        [Fact]
        public void NoActiveNetworkShowsAnUnknownType()
        {
            // With no active network the type reads UnKnown, yet netWorkid still comes from the
            // Wi-Fi connection info and the load still succeeds.
            var texts = Launch(device => device["Connectivity"]["ActiveNetworkInfo"] = null);

            Assert.Equal(("UnKnown", "3"), (texts["wifiType"], texts["netWorkid"]));
            Assert.Equal("toast: Data has loaded properly.", Log.Last());
        }

        [Fact]
        public void RefreshShowsChangesOnTheServerAndTheDevice()
        {
            Launch();
            // Marks where the refresh's lines begin in the log.
            var launched = Log.Count;
            // The table and the live Device object are changed between launch and refresh, so the
            // new country and -70 dBm prove that refresh reads both again.
            WriteTable(Wellington.Replace("New Zealand", "Aotearoa"));
            Device.Current.Wifi.ConnectionInfo.Rssi = -70;

            Host.Tap("refreshBtn");

            Assert.Equal(("Aotearoa", "-70 dBm"), (Host.Texts()["country"], Host.Texts()["signal"]));
            // Refresh is the first tap, on which an interstitial shows, so those lines are
            // dropped. What is left must be exactly the reload sequence, with no banner loads.
            Assert.Equal(new[] { "progress shown: Please wait... / Loading data...", "progress dismissed", "toast: Data has loaded properly." },
                Log.Skip(launched).Where(shown => !shown.StartsWith("interstitial")));
        }

        [Fact]
        public void RefreshWithoutTheServerShowsItsOwnToast()
        {
            Launch();
            // Stopping the server after a good launch makes the refresh fail. Its toast differs
            // from the launch failure's (four dots, no SORRY), and hostAdd is cleared to null.
            Server.Dispose();

            Host.Tap("refreshBtn");

            Assert.Equal("toast: Unable to connect to the server....", Log.Last());
            Assert.Null(Host.Texts()["hostAdd"]);
        }

        [Fact]
        public void ShareSendsThePublicAddress()
        {
            Launch();

            Host.Tap("shareBtn");

            Assert.Contains($"intent: android.intent.action.SEND text/plain My Public IP Address is: 127.0.0.1\n{StoreLink}", Log);
        }

        [Fact]
        public void PopupMenuItems()
        {
            Launch();
            var launched = Log.Count;

            // menuBtn shows the popup. The next taps hit its items, since Host.Tap looks in the
            // last shown popup first and that popup stays shown.
            foreach (var tap in new[] { "menuBtn", "popouterMoreApps", "popouterShareApps", "popouterRate", "popouterClose" }) Host.Tap(tap);

            // The popup lists items in the menu file's order (Rate before Share), not in tap
            // order.
            Assert.Equal(new[]
            {
                "popup: popouterMoreApps \"More apps\", popouterRate \"Rate us\", popouterShareApps \"Share app\", popouterClose \"Exit\"",
                "intent: android.intent.action.VIEW https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en",
                $"intent: android.intent.action.SEND text/plain Check out this network tool app. \n{StoreLink}",
                $"intent: android.intent.action.VIEW {StoreLink}",
                "finish",
            }, Log.Skip(launched).Where(shown => !shown.StartsWith("interstitial")));
        }

        [Fact]
        public void InterstitialShowsOnTheFirstFourthAndSeventhTap()
        {
            Launch();
            var shownOn = new List<int>();

            // Every tap counts, including menuBtn, which only opens the popup.
            var taps = new[] { "shareBtn", "menuBtn", "popouterRate", "refreshBtn", "popouterMoreApps", "popouterShareApps", "popouterClose" };
            for (int tap = 0; tap < taps.Length; tap++)
            {
                var before = Log.Count;
                Host.Tap(taps[tap]);
                if (Log.Skip(before).Any(shown => shown.StartsWith("interstitial shown"))) shownOn.Add(tap + 1);
            }

            // An interstitial shows on taps 1, 4 and 7: the first tap and every third tap after
            // it.
            Assert.Equal(new[] { 1, 4, 7 }, shownOn);
        }

        [Fact]
        public void NoInterstitialWhileOneIsPending()
        {
            Launch();
            // IsAdInQueue is static, so it is reset in finally. Left true, it would hold back
            // interstitials in later tests.
            MainActivity.IsAdInQueue = true;
            try
            {
                Host.Tap("shareBtn");
            }
            finally
            {
                MainActivity.IsAdInQueue = false;
            }

            // shareBtn is the first tap, which otherwise shows an interstitial, so no interstitial
            // here shows that the pending flag blocks it.
            Assert.DoesNotContain(Log, shown => shown.StartsWith("interstitial"));
        }
    }
}
