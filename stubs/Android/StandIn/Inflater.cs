// Stand-in for Android's LayoutInflater (the Android framework): builds views from the app's layout XML by tag name and reflection.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.StandIn
{
    static class Inflater
    {
        static readonly Dictionary<string, Type> _types = new Dictionary<string, Type>();

        /// <summary>Built-in framework layouts (android.R.layout.*): a single text view with id text1.</summary>
        static View Framework(Context context, int resource)
        {
            if (resource == Android.Resource.Layout.SimpleSpinnerDropDownItem) return new CheckedTextView(context) { Id = Android.Resource.Id.Text1 };
            if (resource == Android.Resource.Layout.SimpleDropDownItem1Line || resource == Android.Resource.Layout.SimpleSpinnerItem
                || resource == Android.Resource.Layout.SimpleListItem1)
                return new TextView(context) { Id = Android.Resource.Id.Text1 };
            // Any other framework layout falls through to the app's own Resources/layout folder
            // and fails there. Android inflates such a layout from the framework itself.
            return null;
        }

        public static View Inflate(Context context, int resource, ViewGroup root, bool attach)
        {
            var view = Framework(context, resource);
            if (view == null)
            {
                var xml = AppResources.Xml("layout", resource);
                if (xml.Name.LocalName == "merge")
                {
                    if (root == null || !attach) throw new Android.Views.InflateException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                    AddChildren(context, xml, root);
                    return root;
                }
                view = Build(context, xml);
            }
            if (root != null && attach) { root.AddView(view); return root; }
            return view;
        }

        static View Build(Context context, XElement e)
        {
            if (e.Name.LocalName == "include")
            {
                var layout = AppResources.RefId((string)e.Attribute("layout"));
                var included = Inflate(context, layout, null, false);
                var id = A(e, "id");
                if (id != null) included.Id = AppResources.Id("id", AppResources.ParseRef(id).Value.name);
                var vis = A(e, "visibility");
                if (vis != null) included.Visibility = Visibility(vis);
                return included;
            }
            var view = Create(context, e);
            Apply(view, e);
            // Child elements of an AdapterView are dropped without notice. Android's inflater adds
            // them through AddView, which an AdapterView rejects with an exception.
            if (view is ViewGroup g && !(view is AdapterView)) AddChildren(context, e, g);
            return view;
        }

        static void AddChildren(Context context, XElement e, ViewGroup parent)
        {
            foreach (var c in e.Elements())
            {
                var name = c.Name.LocalName;
                // requestFocus and tag elements are skipped. Android's inflater uses them to give
                // the parent focus or to set a tag on it.
                if (name == "requestFocus" || name == "tag") continue;
                if (name == "merge") { AddChildren(context, c, parent); continue; }
                if (name == "include" && AppResources.Xml("layout", AppResources.RefId((string)c.Attribute("layout"))).Name.LocalName == "merge")
                {
                    AddChildren(context, AppResources.Xml("layout", AppResources.RefId((string)c.Attribute("layout"))), parent);
                    continue;
                }
                parent.AddView(Build(context, c));
            }
        }

        static string A(XElement e, string name) => (string)e.Attribute(AppResources.AndroidNs + name);

        static ViewStates Visibility(string v) => v == "gone" ? ViewStates.Gone : v == "invisible" ? ViewStates.Invisible : ViewStates.Visible;

        static View Create(Context context, XElement e)
        {
            var name = e.Name.LocalName == "view" ? (string)e.Attribute("class") : e.Name.LocalName;
            // A fragment element becomes an empty FrameLayout. Android instead creates the named
            // fragment and puts its view in the element's place.
            if (name == "fragment") return new FrameLayout(context);
            var type = FindType(name) ?? throw new Android.Views.InflateException("Binary XML file: Error inflating class " + name);
            // The attribute set passed to constructors carries none of the element's attributes,
            // unlike Android's. The attributes are applied afterwards in Apply, and only those
            // listed there.
            var attrs = new XmlAttributes();
            var ctor = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
            if (ctor != null) return (View)Invoke(ctor, context, attrs);
            ctor = type.GetConstructor(new[] { typeof(Context) }) ?? throw new Android.Views.InflateException("No constructor (Context[, IAttributeSet]) for " + name);
            return (View)Invoke(ctor, context);
        }

        static object Invoke(ConstructorInfo ctor, params object[] args)
        {
            try { return ctor.Invoke(args); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        /// <summary>Framework simple names (TextView …), support widgets by Java name (android.support.v4.widget.DrawerLayout), app views by C# full name.</summary>
        static Type FindType(string name)
        {
            if (_types.TryGetValue(name, out var t)) return t;
            var stub = typeof(View).Assembly;
            if (!name.Contains('.'))
                t = new[] { "Android.Widget.", "Android.Views.", "Android.Webkit." }.Select(ns => stub.GetType(ns + name)).FirstOrDefault(x => x != null);
            else
            {
                var parts = name.Split('.');
                var csharp = string.Join(".", parts.Take(parts.Length - 1).Select(p => char.ToUpperInvariant(p[0]) + p.Substring(1)).Append(parts.Last()));
                t = stub.GetType(name) ?? stub.GetType(csharp)
                    ?? Phone.AppTypes.FirstOrDefault(x => x.FullName == name)
                    ?? Phone.AppTypes.Concat(stub.GetTypes()).FirstOrDefault(x => string.Equals(x.FullName, name, StringComparison.OrdinalIgnoreCase));
            }
            if (t != null && !typeof(View).IsAssignableFrom(t)) t = null;
            return _types[name] = t;
        }

        static void Apply(View view, XElement e)
        {
            var id = A(e, "id");
            if (id != null) view.Id = AppResources.Id("id", AppResources.ParseRef(id).Value.name);
            var vis = A(e, "visibility");
            if (vis != null) view.Visibility = Visibility(vis);
            if (A(e, "enabled") == "false") view.Enabled = false;
            if (A(e, "clickable") == "true") view.Clickable = true;
            if (A(e, "focusable") is string f) view.Focusable = f == "true";
            view.LayoutGravity = A(e, "layout_gravity");
            if (view is TextView tv)
            {
                if (A(e, "text") is string text) tv.Text = AppResources.Resolve(text);
                if (A(e, "hint") is string hint) tv.Hint = AppResources.Resolve(hint);
                if (A(e, "inputType") == "number") tv.InputType = Android.Text.InputTypes.ClassNumber;
            }
            if (view is CompoundButton cb && A(e, "checked") == "true") cb.Checked = true;
            if (view is ImageView iv && (A(e, "src") ?? A(e, "srcCompat")) is string src) iv.SetImageDrawable(new Android.Graphics.Drawables.Drawable(AppResources.ParseRef(src)?.name ?? src));
            if (A(e, "entries") is string entries)
            {
                var items = Android.Content.Res.Resources.Instance.GetStringArray(AppResources.RefId(entries));
                if (view is Spinner sp) sp.Adapter = new ArrayAdapter(view.Context, Android.Resource.Layout.SimpleSpinnerItem, items.Cast<object>().ToArray());
                else if (view is AbsListView lv) lv.Adapter = new ArrayAdapter(view.Context, Android.Resource.Layout.SimpleListItem1, items.Cast<object>().ToArray());
            }
        }

        /// <summary>The attribute set Android passes to view constructors (no view here reads it).</summary>
        sealed class XmlAttributes : Java.Lang.Object, IAttributeSet { }
    }
}

namespace Android.Views
{
    public class InflateException : Java.Lang.RuntimeException
    {
        public InflateException(string message) : base(message) { }
    }
}
