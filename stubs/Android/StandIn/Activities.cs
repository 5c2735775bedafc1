// Stand-in for Android's activity manager (the Android framework): the task's activity stack, launch modes, results and implicit intents.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Views;

namespace Android.StandIn
{
    public static class Activities
    {
        static readonly string[] OutsideSchemes = { "http", "https", "market", "tel", "mailto" };
        internal static readonly List<Activity> Stack = new List<Activity>();

        public static Activity Top => Stack.LastOrDefault();

        internal static Activity Of(Context context) => context as Activity;

        /// <summary>startActivity: an app activity is launched on the UI queue; outside apps are recorded; nothing to take it throws.</summary>
        public static void Start(Context from, Intent intent, int requestCode, Android.Support.V4.App.Fragment fragment)
        {
            intent = new Intent(intent);
            var type = Resolve(intent);
            if (type == null)
            {
                var scheme = intent.Data?.Scheme?.ToLowerInvariant();
                if (intent.Action == Intent.ActionView && OutsideSchemes.Contains(scheme))
                {
                    Phone.Record.External(intent.Data.ToString());
                    return;
                }
                throw new ActivityNotFoundException("No Activity found to handle " + intent);
            }
            var caller = Of(from);
            UiThread.Current.Enqueue(() => Launch(type, intent, caller, requestCode, fragment));
        }

        static Type Resolve(Intent intent)
        {
            if (intent.Component != null)
            {
                var t = intent.Component.Type ?? Phone.AppTypes.FirstOrDefault(x => x.FullName == intent.Component.ClassName)
                    ?? Phone.AppTypes.FirstOrDefault(x => string.Equals(x.FullName, intent.Component.ClassName, StringComparison.OrdinalIgnoreCase));
                if (t == null || !typeof(Activity).IsAssignableFrom(t))
                    throw new ActivityNotFoundException("Unable to find explicit activity class " + intent.Component + "; have you declared this activity?");
                return t;
            }
            var scheme = intent.Data?.Scheme;
            // Only action and data scheme are matched, and the first matching app type wins;
            // Android also checks categories, MIME types, hosts and paths, and offers a chooser
            // when several match.
            return Phone.AppTypes.FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && t.GetCustomAttributes<IntentFilterAttribute>().Any(f =>
                f.Actions.Contains(intent.Action) && (f.DataScheme == null ? scheme == null : string.Equals(f.DataScheme, scheme, StringComparison.OrdinalIgnoreCase))));
        }

        static void Launch(Type type, Intent intent, Activity caller, int requestCode, Android.Support.V4.App.Fragment fragment)
        {
            var attr = type.GetCustomAttribute<ActivityAttribute>();
            var prev = Top;
            var existing = attr?.LaunchMode == Android.Content.PM.LaunchMode.SingleTask ? Stack.LastOrDefault(a => a.GetType() == type && !a.IsFinishing) : null;
            if (existing != null)
            {
                if (prev != existing) Pause(prev);
                foreach (var above in Stack.Skip(Stack.IndexOf(existing) + 1).ToList()) { Stack.Remove(above); Stop(above); Destroy(above); }
                existing.PerformNewIntent(intent);
                Show(existing);
                return;
            }
            var activity = (Activity)Activator.CreateInstance(type);
            activity.Intent = intent;
            if (requestCode >= 0) { activity.ResultTo = caller; activity.RequestCode = requestCode; activity.ResultFragment = fragment; }
            Pause(prev);
            Stack.Add(activity);
            activity.PerformCreate(null);
            activity.State = 1;
            activity.DispatchFragments(1);
            if (!activity.IsFinishing)
            {
                Show(activity);
            }
            if (prev != null && Stack.Contains(prev) && prev != Top)
            {
                Stop(prev);
                if (prev.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true) { Stack.Remove(prev); Destroy(prev); }
            }
        }

        static void Pause(Activity a)
        {
            if (a == null || a.State != 3) return;
            a.PerformPause();
            a.DispatchFragments(3);
            a.State = 2;
        }

        static void Stop(Activity a)
        {
            if (a.State < 2) return;
            Pause(a);
            a.DispatchFragments(2);
            a.State = 1;
        }

        static void Destroy(Activity a)
        {
            if (a.State < 0) return;
            a.DispatchFragments(0);
            a.PerformDestroy();
            a.State = -1;
            foreach (var d in Phone.Record.Dialogs.Where(d => Of(d.Context) == a).ToList()) d.DismissQuietly();
        }

        /// <summary>Brings an activity to the front: (re)start and resume, then its options menu.</summary>
        static void Show(Activity a)
        {
            if (a.State == 1)
            {
                a.PerformStart();
                a.State = 2;
                a.DispatchFragments(3);
            }
            if (a.State == 2 && !a.IsFinishing)
            {
                a.PerformResume();
                a.State = 3;
                a.DispatchFragments(4);
                if (a.MenuDirty) InvalidateMenu(a);
            }
        }

        public static void Finish(Activity a)
        {
            if (a.IsFinishing) return;
            a.IsFinishing = true;
            UiThread.Current.Enqueue(() => Remove(a));
        }

        static void Remove(Activity a)
        {
            if (!Stack.Contains(a)) { if (a.State > 0) Destroy(a); return; }
            bool top = a == Top;
            Pause(a);
            Stack.Remove(a);
            var resultTo = a.ResultTo;
            if (resultTo != null && Stack.Contains(resultTo))
            {
                // Only a fragment that asked gets the result; unlike Android, the calling
                // activity's own OnActivityResult is not called here.
                if (a.ResultFragment != null) a.ResultFragment.OnActivityResult(a.RequestCode, (int)a.ResultCode, a.ResultData);
            }
            if (top && Top != null) Show(Top);
            Stop(a);
            Destroy(a);
        }

        /// <summary>invalidateOptionsMenu: the menu is made again (create, then prepare) on the UI queue once the activity is visible.</summary>
        public static void InvalidateMenu(Activity a)
        {
            a.MenuDirty = true;
            if (a.MenuScheduled) return;
            a.MenuScheduled = true;
            UiThread.Current.Enqueue(() =>
            {
                a.MenuScheduled = false;
                if (!a.MenuDirty || a.State < 2) return;
                a.MenuDirty = false;
                var menu = new Menu();
                a.OptionsMenu = menu;
                a.CreateMenu(menu);
            });
        }

        internal static void Reset() => Stack.Clear();
    }
}
