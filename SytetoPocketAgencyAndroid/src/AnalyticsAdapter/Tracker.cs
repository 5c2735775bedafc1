/*
 * Reports screen views, events and exceptions to Google Analytics through EasyTracker. The
 * page-view overloads all funnel into the string-and-Context StartTrackPageView, and the public
 * exception overloads into the private SendExceptiontoServer. Most of them use the caller's
 * runtime class name as the page key or exception title. The page key is looked up as the name of
 * a string resource to get the screen title. The static tracker field is shared by all callers and
 * is reassigned by StartTrackPageView, the fragment StopTrack and TrackEvent. A failure while
 * tracking a page view is itself reported as an exception, but a failure while reporting an
 * exception is swallowed.
 */
using System;
using System.Text;
using Google.Analytics.Tracking;
using Android.Content;
using Android.Util;
using Android.Content.Res;
using Android.Support.V4.App;
using Android.Views;


using Syteto.PocketAgency.Android.Application.Utils;
using Java.Lang;
using System.Threading;

namespace Syteto.PocketAgency.Android.AnalyticsAdapter
{
    public static class Tracker
    {
        public static EasyTracker tracker;

        /// <summary>
        /// Builds the title in three steps: the string resource named pageView, then " - " plus
        /// screenTitle if that is not blank, then " - Erro" when isError is set. For resource text
        /// T, screenTitle "S" and isError true, the result is "T - S - Erro".
        /// </summary>
        public static void StartTrackPageView(string pageView, Context ctx, bool isError = false, string screenTitle = null)
        {
            try
            {
                var pageTitle = GetStringResourceByName(pageView, ctx);

                if (!string.IsNullOrWhiteSpace(screenTitle))
                {
                    pageTitle = $"{pageTitle} - {screenTitle}";
                }

                if (isError)
                {
                    pageTitle += " - Erro";
                }

                tracker = EasyTracker.GetInstance(ctx);
                // "&cd" is the screen-name parameter, and a value set on the tracker also travels
                // with later hits sent through the same instance until it is replaced.
                tracker.Set("&cd", pageTitle);
                tracker.Send(MapBuilder.CreateAppView().Build());

            }
            catch (System.Exception e)
            {
                // Any failure, such as a page key with no matching string resource, ends here and
                // is sent as an exception hit rather than thrown to the screen.
                SendExceptiontoServer(ctx, e);
            }
        }

        public static void StartTrackPageView(this global::Android.Support.V4.App.Fragment @this, string screenTitle = null)
        {
            StartTrackPageView(@this.GetType().Name, @this.Activity, false, screenTitle);
        }

        public static void StartTrackErrorPageView(this global::Android.Support.V4.App.Fragment @this)
        {
            StartTrackPageView(@this.GetType().Name, @this.Activity, true);
        }

        public static void StartTrackPageView(this Context @this)
        {
            StartTrackPageView(@this.GetType().Name, @this);
        }

        public static void StartTrackPageView(this Context @this, string pageView)
        {
            StartTrackPageView(pageView, @this);
        }

        public static void StartTrackErrorPageView(this Context @this)
        {
            StartTrackPageView(@this.GetType().Name, @this, true);
        }

        public static void StopTrack(this global::Android.Support.V4.App.Fragment @this)
        {
            tracker = EasyTracker.GetInstance(@this.Activity);
            tracker.ActivityStop(@this.Activity);
        }

        public static void StopTrack(this global::Android.Support.V7.App.ActionBarActivity @this)
        {
            EasyTracker.GetInstance(@this).ActivityStop(@this);
        }

        public static void TrackEvent(this global::Android.Support.V4.App.Fragment @this, string category, string eventName, string label = "")
        {
            tracker = EasyTracker.GetInstance(@this.Activity);
            var evt = MapBuilder.CreateEvent(category,eventName,label,null).Build();
            tracker.Send(evt);
        }

        private static string GetStringResourceByName(string name, Context ctx)
        {
            string packageName = ctx.PackageName;
            int resId = ctx.Resources.GetIdentifier(name, "string", packageName);
            return ctx.GetString(resId);
        }

        public static void SendExceptiontoServer(this Context @this, System.Exception e)
        {
            SendExceptiontoServer(@this, @this.GetType().Name, e);
        }

        public static void SendExceptiontoServer(this global::Android.Support.V4.App.Fragment @this, System.Exception e)
        {
            SendExceptiontoServer(@this.Activity, @this.GetType().Name, e);
        }

        private static void SendExceptiontoServer(Context mContext, string title, System.Exception e)
        {
            try
            {
                EasyTracker.GetInstance(mContext).Send(
                         MapBuilder.CreateException(
                             new StandardExceptionParser(mContext, null).GetDescription(
                                 title + " : " + Java.Lang.Thread.CurrentThread().Name,
                                     new Java.Lang.Exception(e.Message)), Java.Lang.Boolean.False).Build());
            }
            catch (System.Exception)
            {
                // Ignore all exceptions here in order not to cause user related problems.
            }
        }
    }
}
