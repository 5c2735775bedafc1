/*
 * Finished attendance screen shown under AttendanceScreen with its generic button hidden; the null
 * check covers layouts where that button was not found.
 */
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Fragments;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Android.UI.Screens
{

    [Fragment(ParentFragment = typeof(AttendanceScreen))]
    public class FinishedAttendanceScreenHelp : FinishedAttendanceScreen
    {
        protected override void AfterMethodViews()
        {
            if (_genericButton != null)
                _genericButton.Visibility = ViewStates.Gone;
        }
    }
}
