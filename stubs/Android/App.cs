// Stand-in of Mono.Android's Android.App: only the members the app calls, run on the stand-in device.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;
using StandIn;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : System.Attribute
    {
        public string Label, Icon, Theme;
        public bool MainLauncher;
    }

    public class Application : Context
    {
        public static Context Context { get; set; }
    }

    public class Activity : Context
    {
        internal readonly Dictionary<int, View> Views = new Dictionary<int, View>();

        public Context ApplicationContext => Application.Context;

        protected virtual void OnCreate(Bundle savedInstanceState) { }

        internal void Create() => OnCreate(null);

        /// <summary>Inflates Resources/layout/NAME.axml: a view for every element with an id.</summary>
        public void SetContentView(int layoutResID)
        {
            var app = GetType().Assembly;
            foreach (var element in AppResources.Load(app, "Resources", "layout", AppResources.Name(app, "Layout", layoutResID) + ".axml").DescendantsAndSelf())
            {
                var idName = AppResources.IdName(element);
                if (idName == null) continue;
                var kind = element.Name.LocalName.Substring(element.Name.LocalName.LastIndexOf('.') + 1);
                // An unknown element type becomes a plain View here, whereas Android fails to
                // inflate it.
                var type = typeof(View).Assembly.GetType("Android.Widget." + kind) ?? typeof(View).Assembly.GetType("Android.Gms.Ads." + kind) ?? typeof(View);
                var view = (View)Activator.CreateInstance(type);
                view.IdName = idName;
                Views[AppResources.Id(app, idName)] = view;
            }
        }

        public T FindViewById<T>(int id) where T : View => Views.TryGetValue(id, out var view) ? (T)view : null;

        public void RunOnUiThread(Action action) => Host.RunOnUiThread(action);

        /// <summary>
        /// Records the intent's text instead of starting the activity it names, as Android would.
        /// </summary>
        public void StartActivity(Intent intent) => Device.Current.Record("intent: " + intent);

        /// <summary>
        /// Only records "finish": the activity stays and its views still answer taps, unlike
        /// Android, which closes it.
        /// </summary>
        public void Finish() => Device.Current.Record("finish");
    }

    public class ProgressDialog
    {
        bool showing = true;

        public static ProgressDialog Show(Context context, string title, string message, bool indeterminate)
        {
            Device.Current.DialogsShowing++;
            Device.Current.Record($"progress shown: {title} / {message}");
            return new ProgressDialog();
        }

        public void Dismiss()
        {
            if (!showing) return;
            showing = false;
            Device.Current.DialogsShowing--;
            Device.Current.Record("progress dismissed");
        }
    }

    public class ActivityManager
    {
        public void GetMemoryInfo(MemoryInfo outInfo)
        {
            outInfo.TotalMem = Device.Current.Memory.TotalMem;
            outInfo.AvailMem = Device.Current.Memory.AvailMem;
        }

        public class MemoryInfo
        {
            public long TotalMem, AvailMem;
        }
    }
}
