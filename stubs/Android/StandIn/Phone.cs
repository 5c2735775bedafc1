// Stand-in for the phone itself: starts the app's launcher activity, drives it like a user (tap, type, back …) and prints the screen as text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Content;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;

namespace Android.StandIn
{
    public sealed class Download
    {
        public long Id { get; internal set; }
        public string Url { get; internal set; }
        public string Title { get; internal set; }
        public string LocalPath { get; internal set; }
        public DownloadStatus Status { get; internal set; } = DownloadStatus.Running;
        public string Error { get; internal set; }
    }

    /// <summary>What the app did that a user would see outside its views: toasts, dialogs, links opened, clipboard, downloads, analytics.</summary>
    public sealed class PhoneRecord
    {
        public List<string> Toasts { get; } = new List<string>();
        public List<string> ExternalLinks { get; } = new List<string>();
        public List<string> Notifications { get; } = new List<string>();
        public List<string> Analytics { get; } = new List<string>();
        public List<Download> Downloads { get; } = new List<Download>();
        public List<Dialog> Dialogs { get; } = new List<Dialog>();
        public string Clipboard { get; set; }
        internal int ToastsShown, LinksShown;

        internal void Toast(string text) => Toasts.Add(text);
        internal void DialogShown(Dialog d) { Dialogs.Remove(d); Dialogs.Add(d); }
        internal void DialogHidden(Dialog d) => Dialogs.Remove(d);
        internal void External(string uri) => ExternalLinks.Add(uri);
        internal void Notify(int id, string title, string text) => Notifications.Add(title + ": " + text);
        internal Download AddDownload(string url, string title)
        {
            // Download ids count from 1 within each Start. Android's DownloadManager.Enqueue
            // returns an id that is kept by the system across app runs.
            var d = new Download { Id = Downloads.Count + 1, Url = url, Title = title };
            Downloads.Add(d);
            return d;
        }
    }

    /// <summary>A user action the screen does not allow (no such view, not a list …); the app is not involved.</summary>
    public sealed class PhoneException : InvalidOperationException
    {
        public PhoneException(string message) : base(message) { }
    }

    /// <summary>The phone: one app, one UI thread, driven by the host (console or tests) on the calling thread.</summary>
    public static class Phone
    {
        public static string DataDir { get; private set; } = Path.GetFullPath("phone-data");
        public static Assembly App { get; private set; }
        internal static Type[] AppTypes { get; private set; } = new Type[0];
        public static PhoneRecord Record { get; private set; } = new PhoneRecord();
        /// <summary>
        /// Android reports an app as not responding after about five seconds of a blocked input
        /// event. Here a run still busy after this timeout only adds a note, and driving goes on.
        /// </summary>
        public static TimeSpan Timeout { get; set; } = TimeSpan.FromSeconds(30);
        internal static int Generation;
        static readonly List<string> _notes = new List<string>();

        public static Activity Current => Activities.Top;
        public static string LastToast => Record.Toasts.LastOrDefault();
        public static Dialog OpenDialog => Record.Dialogs.LastOrDefault();
        public static IReadOnlyList<string> ExternalLinks => Record.ExternalLinks;
        public static string Clipboard => Record.Clipboard;
        public static IReadOnlyList<Download> Downloads => Record.Downloads;
        /// <summary>Exceptions the app let escape (a real phone would show "the app has stopped").</summary>
        public static List<Exception> Crashes { get; } = new List<Exception>();

        /// <summary>Starts the app's MainLauncher activity with its data kept under dataDir, and runs until idle.</summary>
        public static string Start(Assembly app, string dataDir)
        {
            DataDir = Path.GetFullPath(dataDir ?? "phone-data");
            Directory.CreateDirectory(DataDir);
            App = app;
            try { AppTypes = app.GetTypes(); } catch (ReflectionTypeLoadException e) { AppTypes = e.Types.Where(t => t != null).ToArray(); }
            Generation++;
            Record = new PhoneRecord();
            Crashes.Clear();
            // The phone's language is Brazilian Portuguese (numbers and money formatted for it).
            System.Globalization.CultureInfo.CurrentCulture = System.Globalization.CultureInfo.CurrentUICulture = new System.Globalization.CultureInfo("pt-BR");
            Activities.Reset();
            SystemServices.Reset();
            Broadcasts.Reset();
            UiThread.Install();
            var dir = string.IsNullOrEmpty(app.Location) ? AppContext.BaseDirectory : Path.GetDirectoryName(app.Location);
            AppResources.Load(app, Directory.Exists(Path.Combine(dir, "Resources")) ? dir : AppContext.BaseDirectory);
            Application.Context = new Application();
            var launcher = AppTypes.FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
                ?? throw new PhoneException("The app has no [Activity(MainLauncher = true)]");
            var intent = new Intent(Intent.ActionMain).AddCategory(Intent.CategoryLauncher).SetClass(Application.Context, launcher);
            return Do(() => Activities.Start(Application.Context, intent, -1, null));
        }

        static string Do(Action action)
        {
            try { action(); }
            catch (PhoneException) { throw; }
            catch (Exception e) { Crashes.Add(e); _notes.Add("! crash: " + Describe(e)); }
            Idle();
            return Screen();
        }

        static void Idle()
        {
            var ui = UiThread.Current;
            if (!ui.RunUntilIdle(Timeout)) _notes.Add("! still busy after " + Timeout.TotalSeconds + " s");
            foreach (var e in ui.Errors) { Crashes.Add(e); _notes.Add("! crash: " + Describe(e)); }
            ui.Errors.Clear();
        }

        static string Describe(Exception e)
        {
            while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            return e.GetType().Name + ": " + e.Message + " at " + (e.StackTrace ?? "").Split('\n').FirstOrDefault()?.Trim();
        }

        public static string Show() => Do(() => { });

        public static string Tap(string id) => Do(() =>
        {
            var v = Need(id);
            if (!v.Enabled) { _notes.Add("(" + id + " is disabled)"); return; }
            if (v.Focusable) v.RequestFocus();
            if (v is EditText) Keyboard(true);
            v.PerformClick();
        });

        public static string Type(string id, string text) => Do(() =>
        {
            var v = Need(id) as TextView ?? throw new PhoneException(id + " is not a text field");
            if (!v.Enabled) { _notes.Add("(" + id + " is disabled)"); return; }
            // A number keyboard has no letters: the field keeps what it had.
            if (((int)v.InputType & 0xF) == (int)Android.Text.InputTypes.ClassNumber && !(text ?? "").All(char.IsDigit)) { _notes.Add("(" + id + " takes digits only)"); return; }
            // Input with any non-digit has already been rejected whole. Android's number field
            // instead drops each non-digit character and keeps the rest.
            v.RequestFocus();
            Keyboard(true);
            // The field's old text is replaced. Keys typed on a device would go in at the cursor
            // next to the existing text.
            if (v.Text.Length > 0) v.EditableText.Clear();
            foreach (var c in text ?? "")
            {
                Idle();
                v.EditableText.Append(c.ToString());
            }
        });

        /// <summary>Presses the keyboard's action key (done, next, search, go, send) in a field.</summary>
        public static string Ime(string id, string action) => Do(() =>
        {
            var v = Need(id) as TextView ?? throw new PhoneException(id + " is not a text field");
            v.OnEditorAction(Enum.Parse<Android.Views.InputMethods.ImeAction>(action, true));
        });

        public static string Item(string id, int n) => Do(() =>
        {
            var v = Need(id);
            switch (v)
            {
                case AutoCompleteTextView a:
                    if (!a.IsPopupShowing || n < 0 || n >= a.Adapter.Count) throw new PhoneException("no suggestion " + n + " in " + id);
                    a.PickSuggestion(n);
                    break;
                case AdapterView list:
                    if (list is ExpandableListView ex && ex.ExpandableListAdapter != null) ex.LayoutRows();
                    int count = list is ExpandableListView e2 && e2.ExpandableListAdapter != null ? e2.Rows.Count : list.Count;
                    if (n < 0 || n >= count) throw new PhoneException(id + " has no item " + n + " (" + count + " items)");
                    if (!list.Enabled) { _notes.Add("(" + id + " is disabled)"); return; }
                    list.TapRow(n);
                    break;
                case ViewPager pager: pager.CurrentItem = n; break;
                case Library.Android.Widget.PagerSlidingTabStrip.TabView tabs: tabs.Select(n); break;
                default: throw new PhoneException(id + " is not a list");
            }
        });

        public static string Check(string id) => Do(() =>
        {
            var v = Need(id) as CompoundButton ?? throw new PhoneException(id + " is not a check box, radio button or switch");
            if (!v.Enabled) { _notes.Add("(" + id + " is disabled)"); return; }
            v.PerformClick();
        });

        /// <summary>An options menu item by id name; "home" (or "up") is the action bar's home button.</summary>
        public static string Menu(string id) => Do(() =>
        {
            var a = Current ?? throw new PhoneException("no activity");
            if (id == "home" || id == "up")
            {
                var home = new MenuItem(Android.Resource.Id.Home, "home");
                if (!a.DispatchItemSelected(home) && a is Android.Support.V7.App.AppCompatActivity ac) ac.OnSupportNavigateUp();
                return;
            }
            var item = (a.OptionsMenu as Menu)?.Items.FirstOrDefault(i => IdName(i.ItemId) == id && i.IsVisible)
                ?? throw new PhoneException("no menu item " + id);
            if (!item.IsEnabled) { _notes.Add("(" + id + " is disabled)"); return; }
            if (item.ActionView != null && !item.IsActionViewExpanded) { item.ExpandActionView(); item.ActionView.RequestFocus(); return; }
            a.DispatchItemSelected(item);
        });

        public static string Back() => Do(() =>
        {
            var a = Current;
            var expanded = (a?.OptionsMenu as Menu)?.Items.FirstOrDefault(i => i.IsActionViewExpanded);
            var dialog = OpenDialog;
            if (Keyboard(false)) return;
            if (dialog != null) { if (dialog.Cancelable) dialog.Cancel(); return; }
            if (expanded != null) { expanded.CollapseActionView(); return; }
            a?.OnBackPressed();
        });

        /// <summary>The open dialog's button (positive, negative, neutral).</summary>
        public static string Dialog(string which) => Do(() =>
        {
            var d = OpenDialog ?? throw new PhoneException("no dialog is open");
            if (!d.Press(which)) throw new PhoneException("the dialog has no " + which);
        });

        /// <summary>A link tapped in another app: a VIEW intent for the URI.</summary>
        public static string Open(string uri) => Do(() =>
            Activities.Start(Application.Context, new Intent(Intent.ActionView, Android.Net.Uri.Parse(uri)).AddFlags(ActivityFlags.NewTask), -1, null));

        static bool Keyboard(bool show)
        {
            var imm = (Android.Views.InputMethods.InputMethodManager)SystemServices.Get(Context.InputMethodService, null);
            var was = imm.KeyboardShown;
            imm.KeyboardShown = show;
            return was && !show;
        }

        // ---- finding views ----

        public static string IdName(int id)
        {
            if (id == -1 || id == 0) return null;
            if (id == Android.Resource.Id.Text1) return "text1";
            var (kind, name) = AppResources.Name(id);
            return kind == "id" ? name : null;
        }

        /// <summary>The visible view with this id name: in the open dialog, else the activity's screen, else the action bar.</summary>
        public static View Find(string id) => Roots().Select(r => Find(r, id)).FirstOrDefault(v => v != null);
        public static T Find<T>(string id) where T : View => Find(id) as T;

        static View Need(string id) => Find(id) ?? throw new PhoneException("no view " + id + " on the screen");

        static IEnumerable<View> Roots()
        {
            var d = OpenDialog;
            if (d?.ContentView != null) yield return d.ContentView;
            if (d != null) yield break;
            var a = Current;
            if (a == null) yield break;
            yield return a.Decor;
            if (a is Android.Support.V7.App.AppCompatActivity ac && ac.Bar.CustomView != null && ac.Bar.ShowCustom) yield return ac.Bar.CustomView;
            foreach (var i in (a.OptionsMenu as Menu)?.Items.Where(i => i.IsActionViewExpanded) ?? Enumerable.Empty<MenuItem>()) yield return i.ActionView;
        }

        static View Find(View v, string id)
        {
            if (v.Visibility != ViewStates.Visible) return null;
            if (IdName(v.Id) == id) return v;
            return Visible(v).Select(c => Find(c, id)).FirstOrDefault(x => x != null);
        }

        /// <summary>The children a user sees: laid-out list rows and headers, the current pager page, open drawers.</summary>
        static IEnumerable<View> Visible(View v)
        {
            switch (v)
            {
                case AdapterView list:
                    try { list.LayoutRows(); } catch (Exception e) { _notes.Add("! crash laying out " + (IdName(list.Id) ?? list.GetType().Name) + ": " + Describe(e)); }
                    return list.Children;
                case ViewPager pager: return pager.CurrentPage == null ? Enumerable.Empty<View>() : new[] { pager.CurrentPage };
                case DrawerLayout drawer: return drawer.Children.Where(c => c.LayoutGravity == null || drawer.IsOpen(c));
                default: return v.Children;
            }
        }

        // ---- the screen as text ----

        public static string Screen()
        {
            var sb = new StringBuilder();
            var a = Current;
            if (a == null) sb.AppendLine("(no app on screen)");
            else
            {
                sb.AppendLine("== " + a.GetType().Name + " ==");
                if (a is Android.Support.V7.App.AppCompatActivity ac && ac.Bar.Visible)
                {
                    var title = new List<string>();
                    if (ac.Bar.ShowTitle && (ac.Bar.Title ?? a.Title) != null) title.Add(ac.Bar.Title ?? a.Title);
                    if (ac.Bar.ShowCustom && ac.Bar.CustomView != null) title.AddRange(Texts(ac.Bar.CustomView));
                    sb.AppendLine("title: " + string.Join(" | ", title));
                    if (ac.Bar.NavigationMode == (int)ActionBarNavigationMode.Tabs)
                        sb.AppendLine("tabs: " + string.Join(" | ", ac.Bar.Tabs.Select(t => (t.Index == ac.Bar.SelectedNavigationIndex ? "*" : "") + t.Text)));
                }
                var items = (a.OptionsMenu as Menu)?.Items.Where(i => i.IsVisible).ToList();
                if (items?.Count > 0)
                    sb.AppendLine("menu: " + string.Join(" | ", items.Select(i => (IdName(i.ItemId) ?? "?") + " \"" + i.TitleFormatted + "\"" + (i.IsEnabled ? "" : " (disabled)"))));
                foreach (var i in items?.Where(i => i.IsActionViewExpanded) ?? Enumerable.Empty<MenuItem>()) Render(sb, i.ActionView, 1);
                Render(sb, a.Decor, 0);
            }
            var d = OpenDialog;
            if (d != null)
            {
                sb.AppendLine("-- dialog" + (d.Title != null ? ": " + d.Title : "") + " --");
                if (d.Message != null) sb.AppendLine("  message: " + d.Message);
                if (d.Buttons.Any()) sb.AppendLine("  buttons: " + string.Join(" | ", d.Buttons));
                if (d.ContentView != null) Render(sb, d.ContentView, 1);
            }
            foreach (var t in Record.Toasts.Skip(Record.ToastsShown)) sb.AppendLine("toast: " + t);
            Record.ToastsShown = Record.Toasts.Count;
            foreach (var l in Record.ExternalLinks.Skip(Record.LinksShown)) sb.AppendLine("external link opened: " + l);
            Record.LinksShown = Record.ExternalLinks.Count;
            foreach (var n in _notes) sb.AppendLine(n);
            _notes.Clear();
            return sb.ToString();
        }

        static string Pad(int depth) => new string(' ', depth * 2);

        static void Render(StringBuilder sb, View v, int depth)
        {
            if (v == null || v.Visibility != ViewStates.Visible) return;
            var id = IdName(v.Id);
            var children = Visible(v).ToList();
            var line = Describe(v, id);
            if (line != null) sb.AppendLine(Pad(depth) + line);
            switch (v)
            {
                case Spinner s:
                    var opts = new List<string>();
                    for (int i = 0; i < s.Count; i++)
                    {
                        try { opts.Add(i + " " + string.Join(" ", Texts(((ISpinnerAdapter)s.Adapter).GetDropDownView(i, null, s)))); }
                        catch (Exception e) { opts.Add(i + " ! " + e.GetType().Name); }
                    }
                    if (opts.Count > 0) sb.AppendLine(Pad(depth + 1) + "options: " + string.Join(" | ", opts));
                    return;
                case AdapterView list:
                    int n = 0;
                    foreach (var row in list.Rows)
                    {
                        var texts = row == null ? new List<string>() : Texts(row);
                        var tappable = row == null ? new List<string>() : Tappables(row);
                        sb.AppendLine(Pad(depth + 1) + "#" + n++ + ": " + string.Join(" | ", texts) + (tappable.Count > 0 ? "  [" + string.Join(", ", tappable) + "]" : ""));
                    }
                    return;
                case AutoCompleteTextView ac when ac.IsPopupShowing:
                    ac.LayoutDropDown();
                    for (int i = 0; i < ac.DropDown.Count; i++) sb.AppendLine(Pad(depth + 1) + "suggestion #" + i + ": " + string.Join(" | ", Texts(ac.DropDown[i])));
                    return;
                case Library.Android.Widget.PagerSlidingTabStrip.TabView tabs:
                    sb.AppendLine(Pad(depth + 1) + "tabs: " + string.Join(" | ", tabs.Titles().Select((t, i) => i + (i == tabs.Pager?.CurrentItem ? "* " : " ") + t)));
                    return;
            }
            foreach (var c in children) Render(sb, c, line != null && v is ViewGroup && id != null ? depth + 1 : depth);
        }

        static string Describe(View v, string id)
        {
            var name = id ?? "-";
            var flags = (v.Enabled ? "" : " (disabled)");
            switch (v)
            {
                case CompoundButton cb: return name + " [" + (cb.Checked ? "x" : " ") + "] \"" + cb.Text + "\"" + flags;
                case EditText e:
                    return name + " [" + v.GetType().Name + "] \"" + e.Text + "\"" + (e.Hint != null && e.Text.Length == 0 ? " hint=\"" + e.Hint + "\"" : "")
                        + (e.Error != null ? " error=\"" + e.Error + "\"" : "") + (e.IsFocused ? " (focused)" : "") + flags;
                case Button b: return name + " [Button] \"" + b.Text + "\"" + flags;
                case TextView t when t.Text.Length > 0 || t.Error != null: return name + ": \"" + t.Text + "\"" + (t.Error != null ? " error=\"" + t.Error + "\"" : "");
                case TextView: return null;
                case Spinner s: return name + " [Spinner] selected #" + s.SelectedItemPosition + flags;
                case AdapterView l: return name + " [" + l.GetType().Name + "] " + l.Rows.Count + " rows" + flags;
                case ViewPager p: return name + " [ViewPager] page " + p.CurrentItem + " of " + (p.Adapter?.Count ?? 0);
                case DrawerLayout dl: return name + " [drawer " + (dl.Drawers.Any(dl.IsOpen) ? "open" : "closed") + "]";
                case Library.Android.Widget.PagerSlidingTabStrip.TabView: return name + " [tabs]";
                case ImageView iv when v.HasClickHandler || v is ImageButton: return name + " [image button" + (iv.Drawable?.Name != null ? " " + iv.Drawable.Name : "") + "]" + flags;
                default: return v.HasClickHandler && id != null ? name + " [tappable " + v.GetType().Name + "]" + flags : null;
            }
        }

        /// <summary>The visible texts under a view (list rows, title views).</summary>
        static List<string> Texts(View v)
        {
            var list = new List<string>();
            void Walk(View x)
            {
                if (x == null || x.Visibility != ViewStates.Visible) return;
                if (x is CompoundButton cb) list.Add((cb.Checked ? "[x] " : "[ ] ") + cb.Text);
                else if (x is TextView t && t.Text.Length > 0) list.Add(t.Text);
                foreach (var c in Visible(x)) Walk(c);
            }
            Walk(v);
            return list;
        }

        static List<string> Tappables(View v)
        {
            var list = new List<string>();
            void Walk(View x)
            {
                if (x == null || x.Visibility != ViewStates.Visible) return;
                if (x != v && x.HasClickHandler && IdName(x.Id) is string n) list.Add(n);
                foreach (var c in Visible(x)) Walk(c);
            }
            Walk(v);
            return list;
        }
    }
}
