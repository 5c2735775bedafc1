/*
 * Base for screens that load and show one attendance for an account and facility. OnCreate
 * restores Attendance and Facility from the saved bundle as JSON, and OnSaveInstanceState writes
 * them back under the same keys. OnStart runs the subclass's AttendanceRequest through
 * MakeRequestAsync only while Attendance is null, so a screen recreated after the request filled
 * it does not ask again.
 */
using System;
using Android.OS;
using Syteto.PocketAgency.Contract.Managers;
using Syteto.PocketAgency.Android.UI.Fragments;
using Newtonsoft.Json;

using Torbevan.C2M2.Data.Model;
using System.Threading.Tasks;

namespace Syteto.PocketAgency.Android.UI.Screens
{

    public abstract class AttendanceFragment : RequestFragment
    {
        private IAccountManager _accountManager;

        protected Attendance Attendance;
        protected Account Account;
        protected Install Facility;

        /// <summary>
        /// Subclasses put their request here; OnStart awaits it and skips it once Attendance is
        /// set.
        /// </summary>
        public abstract Task AttendanceRequest();

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Restore runs on the saved bundle before the manager lookup; a first creation passes
            // null and leaves every field null.
            OnRestoreInstanceState(savedInstanceState);

            _accountManager = ManagerFactory.AccountManager;
        }

        protected void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            if (savedInstanceState == null)
                return;

            // A field saved as null has no key, and its missing string leaves the field null.
            var attendanceJSON = savedInstanceState.GetString("AttendanceJSON");
            if (attendanceJSON != null)
                Attendance = JsonConvert.DeserializeObject<Attendance>(attendanceJSON);

            var facilityJSON = savedInstanceState.GetString( "FacilityJSON" );
            if (facilityJSON != null)
                Facility = JsonConvert.DeserializeObject<Install>( facilityJSON );
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            // Account is not saved, so it is null after recreation unless a subclass sets it
            // again.
            if (Facility != null)
            {
                var facilityJSON = JsonConvert.SerializeObject( Facility );
                outState.PutString("FacilityJSON", facilityJSON);
            }
            if (Attendance != null)
            {
                var attendanceJSON = JsonConvert.SerializeObject(Attendance);
                outState.PutString("AttendanceJSON", attendanceJSON);
            }
        }

        public override async void OnStart()
        {
            base.OnStart();
            if (Attendance == null)
            {
                await this.MakeRequestAsync(AttendanceRequest);
            }
        }
    }
}
