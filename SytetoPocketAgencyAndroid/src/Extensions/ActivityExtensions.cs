/*
 * Builds Intents whose extras carry screen parameters, then opens either a full activity (the
 * contact screen) or a fragment screen through BaseActivity.StartFragment, which hands the intent
 * to the activity's fragment manager. The paid-bill screen receives the facility, account and bill
 * as JSON strings. The finished-attendance method first folds its many alternative arguments into
 * one value per extra, resolves string resources to text, and only then builds the intent.
 */
using System;

using Android.App;
using Android.Net;
using Android.Content;

using Newtonsoft.Json;

using Syteto.PocketAgency.Contract.Models;
using Syteto.PocketAgency.Android.UI.Screens;
using Syteto.PocketAgency.Android.UI.Activities;
using Syteto.PocketAgency.Android.UI.Extensions;

namespace Syteto.PocketAgency.Android.Extensions
{
	public static class ActivityExtensions
	{
		/// <summary>
		/// The (object, EventArgs) signature matches EventHandler, so this method can be attached
		/// directly to a Click or similar event as a method group.
		/// </summary>
		public static void StartAccountSytetoContactScreen(this Activity activity, object sender, EventArgs e)
		{
			var intent = new Intent();
			intent.SetClass(activity, typeof(UI.Activities.ContactActivity));
			activity.StartActivity(intent);
			// OverridePendingTransition applies to the activity start just made, so it has to come
			// after StartActivity to give that transition the left slide.
			activity.OverridePendingTransition(Resource.Animation.anim_slide_in_left, Resource.Animation.anim_slide_out_left);
		}

		public static void StartNotifyPaidBillScreen(this BaseActivity activity, PaymentInformation paymentInfo)
		{
			var intent = new Intent();
			// Extras hold only simple or parcelable values, so the model objects travel as JSON
			// strings; these three keys are what the target screen is looked up by.
			intent.PutExtra("FacilityJSON", JsonConvert.SerializeObject(paymentInfo.Facility));
			intent.PutExtra("AccountJSON", JsonConvert.SerializeObject(paymentInfo.Account));
			intent.PutExtra("DebtDetails", JsonConvert.SerializeObject(paymentInfo.Bill));

			intent.SetClassName(activity, typeof(NotifyPaidBillThroughBank));

			// Fragment changes have to happen on the UI thread; posting here lets a caller on
			// another thread still open the screen.
			activity.RunOnUiThread(() =>
			{
				activity.StartFragment(intent);
			});
		}

		/// <summary>
		/// Callers name some arguments by other names: finishMessage, okMessage and messageForClose
		/// are the result message, resultScreenTitle the message, requestState and
		/// requestTitleString the notice, facilityJSON and accountJSON the installation,
		/// extraInfoMsg, disclaimer and deadlineString the extra information, motive the image,
		/// finishButtonLabel and finishButtonAction the generic button. The other flags change
		/// nothing here.
		/// </summary>
		public static void StartFinishedAttendanceScreen(this BaseActivity activity, string protocol, string label, int icon = 0, int protocolLabel = 0, int? message = null, string messageValue = null, int? attendanceFacilityNotice = null, int? resultMessage = null, string facilityJson = null, bool imageVisible = true, string extraInfo = null, int attendanceImage = Resource.Drawable.AttendanceImageOverviewSuccess, string genericButtonText = null, Action genericButtonAction = null,
			int? finishMessage = null, int? okMessage = null, int? messageForClose = null, int? resultScreenTitle = null, int? requestState = null, int? requestTitleString = null, string facilityJSON = null, string accountJSON = null, string extraInfoMsg = null, string disclaimer = null, string deadlineString = null, int? motive = null, string finishButtonLabel = null, Action finishButtonAction = null,
			int? messageForContract = null, string closeButton = null, bool hasAppName = false, bool showProtocolArea = true, bool startClassNameHasAlreadyAttendance = false, bool deadline = false, int? customBackTo = null)
		{
			// Each ?? chain keeps the first non-null value in order, so a primary argument wins
			// over its alternatives: with resultMessage and finishMessage null and okMessage set,
			// okMessage is used.
			message = message ?? resultScreenTitle;
			resultMessage = resultMessage ?? finishMessage ?? okMessage ?? messageForClose;
			attendanceFacilityNotice = attendanceFacilityNotice ?? requestState ?? requestTitleString;
			facilityJson = facilityJson ?? facilityJSON ?? accountJSON;
			extraInfo = extraInfo ?? extraInfoMsg ?? disclaimer ?? deadlineString;
			// The order is reversed here: motive, when given, replaces attendanceImage, which
			// otherwise keeps its default drawable.
			attendanceImage = motive ?? attendanceImage;
			// A delegate cannot go into an Intent extra, so the button action and text are set on
			// the FinishedAttendanceScreen type before the screen is opened.
			if ((genericButtonAction ?? finishButtonAction) != null)
				FinishedAttendanceScreen.SetGenericButtonAction(genericButtonAction ?? finishButtonAction, genericButtonText ?? finishButtonLabel);

			var intent = new Intent();
			// A zero protocolLabel means no label resource, and then no ProtocolLabel extra is
			// added.
			if (protocolLabel != 0)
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

			// These four extras are always added, even when facilityJson ended up null after the
			// fallbacks.
			intent.PutExtra("AttendanceImage", attendanceImage);
			intent.PutExtra("ActionBarIcon", icon);
			intent.PutExtra("FacilityJSON", facilityJson);
			intent.PutExtra("AttendanceImageVisible", imageVisible);

			// If opening FinishedAttendanceScreen throws anything, the same intent, with all its
			// extras, is retargeted to FinishedAttendanceScreenHelp and pushed instead.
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
