// Stand-in of Mono.Android's Android.Views and Android.Widget: only the members the app calls. Views come from
// the layout file (Activity.SetContentView); what they show is recorded on the stand-in device.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using StandIn;

namespace Android.Views
{
    public class View
    {
        internal string IdName;

        public event EventHandler Click;

        public bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }
    }

    public interface IMenu { }

    public interface IMenuItem
    {
        int ItemId { get; }
    }

    class Menu : IMenu
    {
        internal readonly List<MenuItem> Items = new List<MenuItem>();
    }

    class MenuItem : IMenuItem
    {
        public int ItemId { get; set; }
        internal string IdName, Title;
    }

    public class MenuInflater
    {
        readonly Context context;

        public MenuInflater(Context context) { this.context = context; }

        /// <summary>Reads Resources/menu/NAME.xml: an item for every element with an id.</summary>
        public void Inflate(int menuRes, IMenu menu)
        {
            var app = context.GetType().Assembly;
            foreach (var element in AppResources.Load(app, "Resources", "menu", AppResources.Name(app, "Menu", menuRes) + ".xml").Elements("item"))
            {
                // An item without android:id fails here, since a null name has no Resource.Id
                // field. Android lets such an item have no id.
                var idName = AppResources.IdName(element);
                var title = (string)element.Attribute(AppResources.Android + "title");
                ((Menu)menu).Items.Add(new MenuItem { ItemId = AppResources.Id(app, idName), IdName = idName, Title = title });
            }
        }
    }
}

namespace Android.Widget
{
    public class TextView : View
    {
        public string Text { get; set; }
    }

    public class ImageButton : View { }

    public enum ToastLength { Short, Long }

    public class Toast
    {
        string text;

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast { text = text };

        public void Show() => Device.Current.Record("toast: " + text);
    }

    public class PopupMenu
    {
        public PopupMenu(Context context, View anchor) { MenuInflater = new MenuInflater(context); }

        public IMenu Menu { get; } = new Menu();
        public MenuInflater MenuInflater { get; }
        internal List<MenuItem> Items => ((Menu)Menu).Items;

        public event EventHandler<MenuItemClickEventArgs> MenuItemClick;

        public void Show()
        {
            // The popup stays the shown one after an item is clicked, unlike Android, which
            // dismisses a popup menu on a click.
            Host.ShownPopup = this;
            Device.Current.Record("popup: " + string.Join(", ", Items.Select(item => $"{item.IdName} \"{item.Title}\"")));
        }

        internal void Click(IMenuItem item) => MenuItemClick?.Invoke(this, new MenuItemClickEventArgs { Item = item });

        public class MenuItemClickEventArgs : EventArgs
        {
            public IMenuItem Item { get; set; }
        }
    }
}
