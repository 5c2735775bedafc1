// Stand-in for Android.Views menus (the Android framework): the options menu as a list of items built from the app's menu XML.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics.Drawables;
using Android.StandIn;

namespace Android.Views
{
    public interface IMenu : Java.Lang.IJavaObject
    {
        IMenuItem Add(int groupId, int itemId, int order, string title);
        IMenuItem FindItem(int id);
    }

    public interface IMenuItem : Java.Lang.IJavaObject
    {
        int ItemId { get; }
        IMenuItem SetEnabled(bool enabled);
        IMenuItem SetVisible(bool visible);
        IMenuItem SetActionView(View view);
        bool CollapseActionView();
    }

    /// <summary>The options menu of the current activity.</summary>
    public class Menu : Java.Lang.Object, IMenu
    {
        internal readonly List<MenuItem> Items = new List<MenuItem>();
        /// <summary>
        /// order is ignored and items keep the order they were added in; Android's menu sorts items
        /// by their order value.
        /// </summary>
        public IMenuItem Add(int groupId, int itemId, int order, string title) { var i = new MenuItem(itemId, title) { GroupId = groupId }; Items.Add(i); return i; }
        public IMenuItem FindItem(int id) => Items.FirstOrDefault(i => i.ItemId == id);
    }

    public class MenuItem : Java.Lang.Object, IMenuItem
    {
        internal Android.Support.V4.View.MenuItemCompat.IOnActionExpandListener ExpandListener;
        internal string IconName;

        public MenuItem(int id, string title) { ItemId = id; TitleFormatted = title; }
        public int ItemId { get; }
        public int GroupId { get; internal set; }
        public string TitleFormatted { get; private set; }
        public bool IsEnabled { get; private set; } = true;
        public bool IsVisible { get; private set; } = true;
        public View ActionView { get; private set; }
        public bool IsActionViewExpanded { get; private set; }
        public IMenuItem SetEnabled(bool enabled) { IsEnabled = enabled; return this; }
        public IMenuItem SetVisible(bool visible) { IsVisible = visible; return this; }
        public IMenuItem SetActionView(View view) { ActionView = view; return this; }
        public bool ExpandActionView()
        {
            if (ActionView == null || IsActionViewExpanded) return false;
            if (ExpandListener != null && !ExpandListener.OnMenuItemActionExpand(this)) return false;
            IsActionViewExpanded = true;
            return true;
        }
        public bool CollapseActionView()
        {
            if (!IsActionViewExpanded) return false;
            if (ExpandListener != null && !ExpandListener.OnMenuItemActionCollapse(this)) return false;
            IsActionViewExpanded = false;
            return true;
        }
    }

    public class MenuInflater : Java.Lang.Object
    {
        readonly Context _context;
        public MenuInflater(Context context) { _context = context; }

        public void Inflate(int menuRes, IMenu menu)
        {
            foreach (var e in AppResources.Xml("menu", menuRes).Descendants().Where(e => e.Name.LocalName == "item"))
            {
                string A(string name) => (string)e.Attributes().FirstOrDefault(a => a.Name.LocalName == name);
                var id = A("id");
                // Every item gets group 0 and order 0, so the XML's group and ordering attributes
                // have no effect; Android's MenuInflater applies them.
                var item = (MenuItem)menu.Add(0, id == null ? 0 : AppResources.Id("id", AppResources.ParseRef(id).Value.name), 0, AppResources.Resolve(A("title")) ?? "");
                if (A("visible") == "false") item.SetVisible(false);
                if (A("enabled") == "false") item.SetEnabled(false);
                if (A("icon") != null) item.IconName = AppResources.ParseRef(A("icon"))?.name;
            }
        }
    }
}
