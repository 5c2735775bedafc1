using System;

using Android.App;
using Android.Net;
using Android.Content;
using Android.Webkit;

using Newtonsoft.Json;

using Syteto.PocketAgency.Contract.Models;
using Syteto.PocketAgency.Android.UI.Screens;
using Syteto.PocketAgency.Android.UI.Screens.Bond;
using Syteto.PocketAgency.Android.UI.Activities;
using Syteto.PocketAgency.Android.UI.Screens.Manager;
using Syteto.PocketAgency.Android.UI.Extensions;
using Syteto.PocketAgency.Android.UI.Activities.Attendance;

namespace Syteto.PocketAgency.Android.Extensions
{
	public static class ActivityExtensions
	{
		public static void StartAccountSytetoContactScreen(this Activity activity, object sender, EventArgs e)
		{
			var intent = new Intent();
			intent.SetClass(activity, typeof(UI.Activities.ContactActivity));
			activity.StartActivity(intent);
			activity.OverridePendingTransition(Resource.Animation.anim_slide_in_left, Resource.Animation.anim_slide_out_left);
		}

		public static void StartNotifyPaidBillScreen(this BaseActivity activity, PaymentInformation paymentInfo)
		{
			var intent = new Intent();
			intent.PutExtra("FacilityJSON", JsonConvert.SerializeObject(paymentInfo.Facility));
			intent.PutExtra("AccountJSON", JsonConvert.SerializeObject(paymentInfo.Account));
			intent.PutExtra("DebtDetails", JsonConvert.SerializeObject(paymentInfo.Bill));

			intent.SetClassName(activity, typeof(NotifyPaidBillThroughBank));

			activity.RunOnUiThread(() =>
			{
				activity.StartFragment(intent);
			});
		}

		public static void StartFinishedAttendanceScreen(this BaseActivity activity, string protocol, string label, int icon, int protocolLabel, int? message = null, string messageValue = null, int? attendanceFacilityNotice = null, int? resultMessage = null, string facilityJson = null, bool imageVisible = true, string extraInfo = null, int attendanceImage = Resource.Drawable.AttendanceImageOverviewSuccess, string genericButtonText = null, Action genericButtonAction = null)
		{
			var intent = new Intent();
			intent.PutExtra("ProtocolLabel", activity.GetString(protocolLabel));
			intent.PutExtra("Protocol", protocol);

			if (message != null)
				intent.PutExtra("Message", activity.GetString((int)message).ToUpper());
			if (messageValue != null)
				intent.PutExtra("MessageValue", messageValue);

			intent.PutExtra("ActionBarTitle", label);

			if (attendanceFacilityNotice != null)
				intent.PutExtra("AttendanceFacilityNotice", activity.GetString((int)attendanceFacilityNotice));
			if (resultMessage != null)
				intent.PutExtra("ResultMessage", activity.GetString((int)resultMessage));
			if (extraInfo != null)
				intent.PutExtra("ExtraInfo", extraInfo);

			intent.PutExtra("AttendanceImage", attendanceImage);
			intent.PutExtra("ActionBarIcon", icon);
			intent.PutExtra("FacilityJSON", facilityJson);
			intent.PutExtra("AttendanceImageVisible", imageVisible);

			try
			{
				intent.SetClassName(activity, typeof(FinishedAttendanceScreen));
				activity.StartFragment(intent);
			}
			catch (Exception)
			{
				intent.SetClassName(activity, typeof(FinishedAttendanceScreenHelp));
				activity.StartFragment(intent);
			}
		}
	}
}
