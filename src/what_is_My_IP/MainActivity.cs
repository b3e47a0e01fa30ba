/*
 * Runs the single launcher screen, which shows public IP details from an online geolocation lookup
 * next to local Wi-Fi and DHCP details. Each load, at start or on refresh, does the blocking
 * lookup on a pool thread. setValues and setOnlineValues then post their view updates to the UI
 * thread, and a final posted action dismisses the progress dialog and picks a toast from two
 * flags. Posted actions run in order, so the toast reads the flags after both updates have set
 * them. All click paths share one counter that decides when to request an interstitial ad.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System;
using System.Threading;
using Utility;
using http = System.Net.Http;
using Android.Gms.Ads;
using Android.Net.Wifi;
using Android.Content;
using Android.Net;

namespace what_is_My_IP
{
    /// <summary>
    /// Holds the lookup's JSON. Newtonsoft fills these public fields by matching JSON property
    /// names, and any field absent from the response stays null.
    /// </summary>
    public class IpObjForJson
    {
        public string ip;
        public string country_code;
        public string country_name;
        public string region_code;
        public string region_name;
        public string city;
        public string zip_code;
        public string time_zone;
        public string latitude;
        public string longitude;
        public string metro_code;
    }

    [Activity(Label = "IP tools", MainLauncher = true, Icon = "@drawable/icon", Theme = "@style/MyTheme")]
    public class MainActivity : Activity
    {

        /// <summary>
        /// Interstitial cadence. clickCount % 3 == 0 fires on the 1st, 4th, 7th and later clicks,
        /// since the counter starts at 0.
        /// </summary>
        public readonly float ClicksToShowAd = 3;

        TextView main_IP_tv;
        TextView link_one;
        TextView signalTv;
        TextView speedTV;
        TextView cityTv;
        TextView RegionTV;
        TextView countryTV;
        TextView latitudeTV;
        TextView longitudeTV;
        TextView ssidTV;
        TextView hostTV;
        TextView internalIpTv;
        TextView macAddressTV;
        TextView broadcastAddTV;
        TextView maskTV;
        TextView gatewayTV;
        TextView dns1TV;
        TextView dns2TV;
        TextView localhostTV;
        TextView frequencyTV;
        TextView bssidTV;
        TextView leasDurationTV;
        TextView serverAddressTV;
        TextView connectionTypeTv;
        TextView typeTV;
        TextView networkidTV;


        /// <summary>
        /// Replaced with a new request object on every load.
        /// </summary>
        JsonRequest jReq;
        IpObjForJson ipObj;

        ProgressDialog progressDialog;
        ImageButton shareBtn;
        ImageButton refreshBtn;
        ImageButton menuBtn;

        AdView bannerAd1;
        AdView bannerAd2;
        AdView bannerAd3;

        /// <summary>
        /// Static, so the queued-ad check is shared across instances. Every click path tests it
        /// before requesting an interstitial.
        /// </summary>
        public static bool IsAdInQueue = false;

        MyAdmob admob;

        protected override void OnCreate(Bundle bundle)
        {

            base.OnCreate(bundle);

            // Created before any load, because setValues and the share handler both read it.
            wifiStatus = new WifiStatus(this);

            // Set our view from the "main" layout resource
            SetContentView(Resource.Layout.Main);
            // Shows an indeterminate dialog that stays up until the final posted action dismisses
            // it.
            progressDialog = ProgressDialog.Show(this, "Please wait...", "Loading data...", true);
            ThreadPool.QueueUserWorkItem(o =>
            {
                try
                {
                    jReq = new JsonRequest($"http://freegeoip.net/json/");
                    // On a non-success status this leaves ipObj null without throwing.
                    // setOnlineValues then fails on the null and clears the online flag, so the
                    // failure toast still appears.
                    ipObj = jReq.MakeJsonRequest<IpObjForJson>();
                }
                catch
                {
                    // ipObj keeps its prior value, which is null on the first load.
                    hasOnlineDataLoadedProperly = false;
                }
                // Views are looked up only after the request returns, so the update methods below
                // find their fields already assigned.
                getViews();
                setValues();
                setOnlineValues();
                RunOnUiThread(() =>
                {
                    progressDialog.Dismiss();
                    // Both flags true gives the success toast, and a failed lookup gives the
                    // failure toast. A good lookup combined with a failed local read shows no
                    // toast at all.
                    if (hasOnlineDataLoadedProperly && hasLocalDataLoadedProperly == true)
                    {
                        Toast.MakeText(this, "Data has loaded properly.", ToastLength.Short).Show();
                    }
                    else if (hasOnlineDataLoadedProperly == false)
                    {
                        Toast.MakeText(this, "Unable to connect to the server......SORRY!", ToastLength.Short).Show();
                    }

                });

            });

        }


        /// <summary>
        /// Written on the UI thread and on pool threads without synchronization. Both flags start
        /// true, and each load sets them again.
        /// </summary>
        bool hasLocalDataLoadedProperly = true;
        bool hasOnlineDataLoadedProperly = true;

        /// <summary>
        /// Binds every view and attaches all click handlers. Only the first load in OnCreate calls
        /// it, so handlers are attached once per activity.
        /// </summary>
        public void getViews()
        {

            bannerAd1 = FindViewById<AdView>(Resource.Id.bannerAd1);
            // Each banner starts loading as soon as its view is found.
            MyAdmob.LoadBannerAd(bannerAd1, this);

            bannerAd2 = FindViewById<AdView>(Resource.Id.bannerAd2);
            MyAdmob.LoadBannerAd(bannerAd2, this);

            admob = new MyAdmob("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", this);

            link_one = FindViewById<TextView>(Resource.Id.link_one);
            main_IP_tv = FindViewById<TextView>(Resource.Id.main_ip_tv);

            signalTv = FindViewById<TextView>(Resource.Id.signal);
            speedTV = FindViewById<TextView>(Resource.Id.speed);
            cityTv = FindViewById<TextView>(Resource.Id.city);
            RegionTV = FindViewById<TextView>(Resource.Id.region);
            countryTV = FindViewById<TextView>(Resource.Id.country);
            latitudeTV = FindViewById<TextView>(Resource.Id.latitude);
            longitudeTV = FindViewById<TextView>(Resource.Id.longitude);
            ssidTV = FindViewById<TextView>(Resource.Id.ssid);
            hostTV = FindViewById<TextView>(Resource.Id.hostAdd);
            internalIpTv = FindViewById<TextView>(Resource.Id.ip);
            macAddressTV = FindViewById<TextView>(Resource.Id.macAdd);
            broadcastAddTV = FindViewById<TextView>(Resource.Id.bradcastAdd);
            maskTV = FindViewById<TextView>(Resource.Id.mask);
            gatewayTV = FindViewById<TextView>(Resource.Id.gatewayadd);
            dns1TV = FindViewById<TextView>(Resource.Id.dns1);
            dns2TV = FindViewById<TextView>(Resource.Id.dns2);
            localhostTV = FindViewById<TextView>(Resource.Id.localhostAdd);
            frequencyTV = FindViewById<TextView>(Resource.Id.frequency);
            bssidTV = FindViewById<TextView>(Resource.Id.bssIdadd);
            leasDurationTV = FindViewById<TextView>(Resource.Id.leasedDuration);
            serverAddressTV = FindViewById<TextView>(Resource.Id.server_add);
            connectionTypeTv = FindViewById<TextView>(Resource.Id.conectionType);
            typeTV = FindViewById<TextView>(Resource.Id.wifiType);
            networkidTV = FindViewById<TextView>(Resource.Id.netWorkid);
            shareBtn = FindViewById<ImageButton>(Resource.Id.shareBtn);
            // Shares the public IP when a lookup object exists, and otherwise the Wi-Fi address
            // from the last refreshed snapshot.
            shareBtn.Click += (sender, e) =>
            {
                if (ipObj != null)
                {
                    ShareText($"My Public IP Address is: {ipObj.ip}\nhttps://play.google.com/store/apps/details?id={ApplicationContext.PackageName}&hl=en");
                }
                else
                {
                    ShareText($"My Private Address is: {wifiStatus.GetIpAddressString()}\nhttps://play.google.com/store/apps/details?id={ApplicationContext.PackageName}&hl=en");
                }
                // Ad cadence: when the count is 0, 3, 6 and so on and no ad is queued, an
                // interstitial is requested. The count then rises whether or not an ad was shown.
                if (this.clickCount %  ClicksToShowAd == 0 && IsAdInQueue == false)
                {
                    admob.ShowInterstitialAd(this);
                }
                this.clickCount++;
            };
            menuBtn = FindViewById<ImageButton>(Resource.Id.menuBtn);
            menuBtn.Click += (sender, e) =>
            {
                // popupMenu is assigned later in this method, before any click can reach this
                // handler.
                popupMenu.Show();
                if (this.clickCount % ClicksToShowAd == 0 && IsAdInQueue == false)
                {
                    admob.ShowInterstitialAd(this);
                }
                this.clickCount++;
            };
            refreshBtn = FindViewById<ImageButton>(Resource.Id.refreshBtn);
            refreshBtn.Click += (sender, e) =>
            {
                // Each refresh shows its own dialog, which the posted action at the end of the
                // work item dismisses.
                progressDialog = ProgressDialog.Show(this, "Please wait...", "Loading data...", true);
                ThreadPool.QueueUserWorkItem(o =>
                {

                    try
                    {
                        jReq = new JsonRequest($"http://freegeoip.net/json/");
                        ipObj = jReq.MakeJsonRequest<IpObjForJson>();
                    }
                    catch
                    {
                        // Drops the earlier lookup's object, so stale data is not shown as loaded.
                        ipObj = null;
                        hasOnlineDataLoadedProperly = false;
                    }
                    // getViews is not called again here, so each handler stays attached only once.
                    setValues();
                    setOnlineValues();
                    RunOnUiThread(() =>
                    {
                        // Makes the same toast choice as the first load, with a shorter failure
                        // message.
                        progressDialog.Dismiss();
                        if (hasOnlineDataLoadedProperly && hasLocalDataLoadedProperly == true)
                        {
                            Toast.MakeText(this, "Data has loaded properly.", ToastLength.Short).Show();
                        }
                        else if (hasOnlineDataLoadedProperly == false)
                        {
                            Toast.MakeText(this, "Unable to connect to the server....", ToastLength.Short).Show();
                        }

                    });

                });
                // Runs right away on the UI thread, while the lookup is still in progress on the
                // pool thread.
                if (this.clickCount % ClicksToShowAd == 0 && IsAdInQueue == false)
                {
                    admob.ShowInterstitialAd(this);
                }
                this.clickCount++;
            };

            // Anchored to the menu button. Its handler maps each item id to an action and then
            // applies the same ad cadence.
            popupMenu = new PopupMenu(this, menuBtn);
            popupMenu.MenuInflater.Inflate(Resource.Menu.popup_menu, popupMenu.Menu);
            popupMenu.MenuItemClick += (sender, e) =>
            {
                if (e.Item.ItemId == Resource.Id.popouterClose)
                {
                    // Finishing the activity first still lets the ad check below run within this
                    // handler.
                    this.Finish();
                    if (this.clickCount % ClicksToShowAd == 0 && IsAdInQueue == false)
                    {
                        admob.ShowInterstitialAd(this);
                    }
                    this.clickCount++;
                }
                else if (e.Item.ItemId == Resource.Id.popouterMoreApps)
                {
                    StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en")));
                    if (this.clickCount % ClicksToShowAd == 0 && IsAdInQueue == false)
                    {
                        admob.ShowInterstitialAd(this);
                    }
                    this.clickCount++;
                }
                else if (e.Item.ItemId == Resource.Id.popouterShareApps)
                {
                    ShareText($"Check out this network tool app. \nhttps://play.google.com/store/apps/details?id={ApplicationContext.PackageName}&hl=en");
                    if (this.clickCount % ClicksToShowAd == 0 && IsAdInQueue == false)
                    {
                        admob.ShowInterstitialAd(this);
                    }
                    this.clickCount++;
                }
                else if (e.Item.ItemId == Resource.Id.popouterRate)
                {
                    StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse($"https://play.google.com/store/apps/details?id={ApplicationContext.PackageName}&hl=en")));
                    if (this.clickCount % ClicksToShowAd == 0 && IsAdInQueue == false)
                    {
                        admob.ShowInterstitialAd(this);
                    }
                    this.clickCount++;
                }
            };

        }


        private PopupMenu popupMenu;

        /// <summary>
        /// Stored as a float to match ClicksToShowAd. Float modulo stays exact for whole counts up
        /// to 16,777,216.
        /// </summary>
        public float clickCount = 0;


        WifiStatus wifiStatus;


        /// <summary>
        /// Sends plain text through an ACTION_SEND intent, and the system chooses or asks for the
        /// app that receives it.
        /// </summary>
        public void ShareText(string text)
        {
            var intent = new Intent();
            intent.SetAction(Intent.ActionSend);
            intent.SetType("text/plain");
            intent.PutExtra(Intent.ExtraText, text);
            this.StartActivity(intent);
        }
        /// <summary>
        /// Posts its update, so ipObj is read on the UI thread when the action runs. A null ipObj
        /// throws on the first field access and sets the online flag to false, leaving the earlier
        /// text in place.
        /// </summary>
        public void setOnlineValues()
        {
            RunOnUiThread(() =>
            {
                try
                {
                    // An empty city falls back to the region name. A null city does not match ""
                    // and shows as blank.
                    if (ipObj.city == "")
                    {
                        cityTv.Text = $"{ipObj.region_name}";
                    }
                    else
                    {
                        cityTv.Text = $"{ipObj.city}";
                    }

                    RegionTV.Text = $"{ipObj.region_name}";

                    countryTV.Text = $"{ipObj.country_name}";
                    latitudeTV.Text = $"{ipObj.latitude}";
                    longitudeTV.Text = $"{ipObj.longitude}";
                    main_IP_tv.Text = $"{ipObj.ip}";
                    // A success here sets the flag to true, which can override a false left by an
                    // earlier failed lookup.
                    hasOnlineDataLoadedProperly = true;
                }
                catch
                {
                    hasOnlineDataLoadedProperly = false;
                }

            });
        }
        /// <summary>
        /// Refreshes the Wi-Fi snapshot on the UI thread and fills every local field from it. The
        /// refresh has to come first, because connection info is null until the first Refresh.
        /// </summary>
        public void setValues()
        {
            RunOnUiThread(() =>
            {
                try
                {
                    wifiStatus.Refresh();


                    // With Wi-Fi off, signal and speed show zero instead of values from the last
                    // connection info.
                    if (wifiStatus.IsWifiEnabled())
                    {
                        signalTv.Text = wifiStatus.GetSignalStrengthDdBm().ToString() + " dBm";

                    }
                    else
                    {
                        signalTv.Text = 0 + " dBm";
                    }

                    if (wifiStatus.IsWifiEnabled())
                    {
                        speedTV.Text = wifiStatus.GetLinkSpeedMBPS().ToString() + "Mbps";
                    }
                    else
                    {
                        speedTV.Text = 0 + "Mbps";
                    }

                    link_one.Text = "data comes from (http://freegeoip.net)";
                    ssidTV.Text = wifiStatus.GetSSIDProcessed().ToString();
                    // Null when no lookup object exists, which leaves the view empty.
                    hostTV.Text = ipObj?.ip;
                    internalIpTv.Text = wifiStatus.GetIpAddressString();
                    // The broadcast address is not computed, and the view is cleared on every
                    // load.
                    broadcastAddTV.Text = "";
                    macAddressTV.Text = wifiStatus.GetMacAddress();
                    maskTV.Text = wifiStatus.GetSubnetMaskAsString();
                    gatewayTV.Text = wifiStatus.GetGatewayAsString();
                    localhostTV.Text = "127.0.0.1";
                    dns1TV.Text = wifiStatus.GetDns1AsString();
                    dns2TV.Text = wifiStatus.GetDns2AsString();
                    frequencyTV.Text = wifiStatus.GetFrequencyMhz().ToString() + " Mhz";
                    bssidTV.Text = wifiStatus.GetBSSID();
                    serverAddressTV.Text = wifiStatus.GetServerAddAsString();
                    typeTV.Text = wifiStatus.GetNetworkType();
                    networkidTV.Text = wifiStatus.GetNetworkId().ToString();
                    // Reached only when every getter above succeeded.
                    hasLocalDataLoadedProperly = true;



                }
                catch (Exception exc)
                {
                    // Any failure stops the remaining fields from updating and leaves them as they
                    // were.
                    hasLocalDataLoadedProperly = false;
                }
            });
        }

    }
}
