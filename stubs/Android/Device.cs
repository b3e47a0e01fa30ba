// Stand-in (not part of Android): the device the app runs on, read from one JSON file, with the record of what it
// shows; and the host's side: launch the MainLauncher activity, run its UI queue, tap.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Net;
using Android.Net.Wifi;
using Android.Util;
using Android.Widget;
using Newtonsoft.Json;

namespace StandIn
{
    public class Device
    {
        public static Device Current;

        /// <summary>The device's HTTP proxy setting, applied to HttpClient.DefaultProxy.</summary>
        public string HttpProxy;
        public WifiManager Wifi;
        public ConnectivityManager Connectivity;
        public ActivityManager.MemoryInfo Memory;
        /// <summary>The extras of the sticky battery-changed intent.</summary>
        public Dictionary<string, object> Battery;
        public Dictionary<string, string> Build;
        public DisplayMetrics Display;
        public int BlockSize, AvailableBlocks;

        internal string PackageName;
        [JsonIgnore] public readonly List<string> Log = new List<string>();
        internal int DialogsShowing;

        public static void Load(string path)
        {
            Current = JsonConvert.DeserializeObject<Device>(File.ReadAllText(path));
            HttpClient.DefaultProxy = new WebProxy(Current.HttpProxy);
            Application.Context = new Application();
        }

        internal void Record(string shown)
        {
            lock (Log) Log.Add(shown);
        }
    }

    public static class Host
    {
        static BlockingCollection<Action> queue;
        static Thread uiThread;
        static Activity activity;
        internal static PopupMenu ShownPopup;

        /// <summary>Starts the app's MainLauncher activity on the device; this thread becomes the UI thread.</summary>
        public static void Launch(Assembly app, string deviceFile)
        {
            Device.Load(deviceFile);
            Device.Current.PackageName = (string)AppResources.Load(app, "Properties", "AndroidManifest.xml").Attribute("package");
            queue = new BlockingCollection<Action>();
            uiThread = Thread.CurrentThread;
            ShownPopup = null;
            activity = (Activity)Activator.CreateInstance(app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true));
            activity.Create();
        }

        internal static void RunOnUiThread(Action action)
        {
            if (Thread.CurrentThread == uiThread) action();
            else queue.Add(action);
        }

        /// <summary>Runs the UI queue until it is empty and no progress dialog shows.</summary>
        public static void Settle()
        {
            var deadline = DateTime.UtcNow.AddSeconds(30);
            while (DateTime.UtcNow < deadline)
            {
                if (queue.TryTake(out var action, 100)) action();
                else if (Device.Current.DialogsShowing == 0) return;
            }
            throw new TimeoutException("The screen did not settle.");
        }

        /// <summary>Taps an item of the popup menu shown last (it stays shown), else the view, by its id's name; then
        /// settles.</summary>
        public static void Tap(string idName)
        {
            var item = ShownPopup?.Items.FirstOrDefault(i => i.IdName == idName);
            if (item != null) ShownPopup.Click(item);
            else activity.Views.Values.First(v => v.IdName == idName).PerformClick();
            Settle();
        }

        /// <summary>Every view's id name with its text.</summary>
        public static Dictionary<string, string> Texts() => activity.Views.Values.ToDictionary(v => v.IdName, v => (v as TextView)?.Text);
    }

    static class AppResources
    {
        public static readonly XNamespace Android = "http://schemas.android.com/apk/res/android";

        /// <summary>NAME of an element's android:id="@+id/NAME", or null.</summary>
        public static string IdName(XElement element) => ((string)element.Attribute(Android + "id"))?.Split('/')[1];

        /// <summary>An XML file of the app's output folder.</summary>
        public static XElement Load(Assembly app, params string[] path) =>
            XDocument.Load(Path.Combine(path.Prepend(Path.GetDirectoryName(app.Location)).ToArray())).Root;

        /// <summary>The name of a constant of the app's generated Resource.KIND class.</summary>
        public static string Name(Assembly app, string kind, int value) => Kind(app, kind).GetFields().First(f => (int)f.GetValue(null) == value).Name;

        public static int Id(Assembly app, string name) => (int)Kind(app, "Id").GetField(name).GetValue(null);

        static Type Kind(Assembly app, string kind) => app.GetTypes().First(t => t.Name == kind && t.DeclaringType?.Name == "Resource");
    }
}
