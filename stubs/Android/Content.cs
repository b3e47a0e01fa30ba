// Stand-in of Mono.Android's Android.Content: only the members the app calls, answered by the stand-in device.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Util;
using StandIn;

namespace Android.Content
{
    public class Context
    {
        public const string WifiService = "wifi", ConnectivityService = "connectivity", ActivityService = "activity";

        public string PackageName => Device.Current.PackageName;

        /// <summary>
        /// Names other than these three give null in this stub, whereas Android returns the
        /// matching service.
        /// </summary>
        public object GetSystemService(string name) =>
            name == WifiService ? Device.Current.Wifi :
            name == ConnectivityService ? Device.Current.Connectivity :
            name == ActivityService ? new ActivityManager() : (object)null;

        /// <summary>With a null receiver, returns the sticky battery-changed intent.</summary>
        public Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter) =>
            filter.Action == Intent.ActionBatteryChanged ? new Intent(filter.Action) { extras = new Dictionary<string, object>(Device.Current.Battery) } : null;
    }

    public abstract class BroadcastReceiver { }

    public class IntentFilter
    {
        internal readonly string Action;

        public IntentFilter(string action) { Action = action; }
    }

    public class Intent
    {
        public const string ActionSend = "android.intent.action.SEND", ActionView = "android.intent.action.VIEW",
            ActionBatteryChanged = "android.intent.action.BATTERY_CHANGED", ExtraText = "android.intent.extra.TEXT";

        string action, type;
        readonly Android.Net.Uri data;
        internal Dictionary<string, object> extras = new Dictionary<string, object>();

        public Intent() { }

        public Intent(string action, Android.Net.Uri uri = null)
        {
            this.action = action;
            data = uri;
        }

        public Intent SetAction(string action) { this.action = action; return this; }
        public Intent SetType(string type) { this.type = type; return this; }
        public Intent PutExtra(string name, string value) { extras[name] = value; return this; }

        public string GetStringExtra(string name) => extras.GetValueOrDefault(name) as string;
        public int GetIntExtra(string name, int defaultValue) => extras.TryGetValue(name, out var value) ? Convert.ToInt32(value) : defaultValue;
        public int[] GetIntArrayExtra(string name) => extras.GetValueOrDefault(name) as int[];

        /// <summary>
        /// Joins the action, type, data and text extra that are set, with spaces between them.
        /// Android's own Intent text has another form ("Intent { act=… }").
        /// </summary>
        public override string ToString() => string.Join(" ", new object[] { action, type, data, GetStringExtra(ExtraText) }.Where(part => part != null));
    }
}

namespace Android.Content.Res
{
    public class Resources
    {
        public static Resources System { get; } = new Resources();

        public DisplayMetrics DisplayMetrics => Device.Current.Display;
    }
}
