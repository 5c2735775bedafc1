/*
 * Asks two yes/no questions, about a power outage and about nightly replacement, before requesting
 * a disconnector replacement. On confirm, Validate checks that each radio group has an answer, and
 * HandleException shows a message and an attention icon for each group that has none. Changing a
 * group's selection hides its error again. When both are answered, the facility is deserialized
 * and ReplaceDisconnector is called inside MakeRequestAsync. The finished-attendance screen then
 * opens with the returned protocol and a deadline disclaimer. The maintenance manager is fetched
 * once in OnCreate and reused by the click handler.
 */
using System;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Activities;
using Syteto.PocketAgency.Android.UI.Extensions;
using Syteto.PocketAgency.Android.UI.Fragments;
using Newtonsoft.Json;
using Torbevan.C2M2.Data.Model;
using Syteto.PocketAgency.Android.Extensions;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    [Fragment(Label = "@string/DisconnectorReplacement",
                   Icon = "@drawable/ActionBarDisconnectorReplacement",
                   ProtocolLabel = "@string/DisconnectorReplacementProtocol")]
    public class DisconnectorReplacementScreen : RequestFragment
    {
        Button _confirmationButton;
        RadioButton _radioPowerYes;
        RadioButton _radioPowerNo;
        RadioButton _radioNightlyReplacementYes;
        RadioButton _radioNightlyReplacementNo;
        RadioGroup _radioGroupPowerOutage;
        RadioGroup _radioGroupNightlyReplacement;
        TextView _powerOutageMessageTextView;
        TextView _nightlyReplacementMessageTextView;
        ImageView _powerOutageMessageAttentionImageView;
        ImageView _nightlyReplacementAttentionImageView;

        private Syteto.PocketAgency.Contract.Managers.IMaintenanceManager _manager;

        public override void OnCreate(global::Android.OS.Bundle savedInstanceState)
        {
          base.OnCreate(savedInstanceState);
          // OnCreate runs before the views are injected, so the manager is set before the confirm
          // button can be clicked.
          _manager = ManagerFactory.MaintenanceManager;
        }

        public override global::Android.Views.View OnInflateLayout(global::Android.Views.LayoutInflater inflater, global::Android.Views.ViewGroup container, global::Android.OS.Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.DisconnectorReplacement, null);
        }

        public override void OnInjectViews(View view)
        {
            base.OnInjectViews(view);

            _radioGroupPowerOutage = view.FindViewById<RadioGroup>(Resource.Id.radioGroupPowerOutage);
            _radioGroupNightlyReplacement = view.FindViewById<RadioGroup>(Resource.Id.radioGroupNightlyReplacement);
            _radioPowerYes = view.FindViewById<RadioButton>(Resource.Id.radioPowerYes);
            _radioPowerNo = view.FindViewById<RadioButton>(Resource.Id.radioPowerNo);
            _radioNightlyReplacementYes = view.FindViewById<RadioButton>(Resource.Id.radioNightlyReplacementYes);
            _radioNightlyReplacementNo = view.FindViewById<RadioButton>(Resource.Id.radioNightlyReplacementNo);
            _powerOutageMessageTextView = view.FindViewById<TextView>(Resource.Id.powerOutageMessageTextView);
            _nightlyReplacementMessageTextView = view.FindViewById<TextView>(Resource.Id.nightlyReplacementMessageTextView);
            _powerOutageMessageAttentionImageView = view.FindViewById<ImageView>(Resource.Id.powerOutageMessageAttentionImageView);
            _nightlyReplacementAttentionImageView = view.FindViewById<ImageView>(Resource.Id.nightlyReplacementAttentionImageView);
            _confirmationButton = view.FindViewById<Button>(Resource.Id.confirmationButton);

            _confirmationButton.Click += ConfirmationButtonClicked;

            // Any change in the group clears its error. Gone removes the message from the layout,
            // while Invisible keeps the icon's space.
            _radioGroupPowerOutage.CheckedChange += (sender, e) =>
            {
              _powerOutageMessageTextView.Visibility = ViewStates.Gone;
              _powerOutageMessageAttentionImageView.Visibility = ViewStates.Invisible;
            };

            _radioGroupNightlyReplacement.CheckedChange += (sender, e) =>
            {
              _nightlyReplacementMessageTextView.Visibility = ViewStates.Gone;
              _nightlyReplacementAttentionImageView.Visibility = ViewStates.Invisible;
            };
        }

        public bool PowerOutageRadioButtonIsClicked()
        {
          // A group counts as answered when either of its buttons is checked.
          return _radioPowerYes.Checked || _radioPowerNo.Checked;
        }

        public bool NightlyReplacementRadioButtonIsClicked()
        {
          return _radioNightlyReplacementYes.Checked || _radioNightlyReplacementNo.Checked;
        }

        private void HandleException(AggregateException ex)
        {
          foreach (Exception e in ex.InnerExceptions)
          {
            var argumentException = e as ArgumentException;

            if (argumentException != null)
              switch (argumentException.ParamName)
              {
                // These case labels must match the ParamName strings used in Validate, or the
                // error is silently skipped.
                case "PowerOutageInvalid":
                  _powerOutageMessageTextView.Visibility = ViewStates.Visible;
                  _powerOutageMessageAttentionImageView.Visibility = ViewStates.Visible;
                  break;
                case "NightlyReplacementInvalid":
                  _nightlyReplacementMessageTextView.Visibility = ViewStates.Visible;
                  _nightlyReplacementAttentionImageView.Visibility = ViewStates.Visible;
                  break;
              }
          }
        }

        async void ConfirmationButtonClicked(object sender, EventArgs e)
        {
          try
          {
            // A missing answer throws here, before the account or facility is read or any request
            // is sent.
            Validate();

            Account account = GetAccountFromArgument();
            string facilityJson = Arguments.GetString("FacilityJSON");
            Install facility = JsonConvert.DeserializeObject<Install>(facilityJson);

            await MakeRequestAsync(async () =>
            {
              // The power argument is the negation of Yes, so answering Yes sends false and No
              // sends true, while the nightly answer is passed as Yes checked.
              var serviceResult = await _manager.ReplaceDisconnector(account, facility, !_radioPowerYes.Checked, _radioNightlyReplacementYes.Checked);

              (Activity as BaseActivity).StartFinishedAttendanceScreen(serviceResult.Protocol ?? string.Empty,
                                              Label,
                                              Icon,
                                              Resource.String.ConfirmationMessageDetailsScheduledWithDeadline,
                                              resultScreenTitle: null,
                                              requestTitleString: Resource.String.taker_phone,
                                              accountJSON: facilityJson,
                                              startClassNameHasAlreadyAttendance: true,
                                              disclaimer: string.Format(GetString(Resource.String.ConfirmationMessageMontlyBillingPaymentDeadline), serviceResult.DeadlineHours.Value),
                                              motive: Resource.Drawable.ActionBarGood);
            });

          }
          catch (AggregateException ex)
          {
            // Only the AggregateException from Validate is handled here. Failures inside the
            // request delegate are left to MakeRequestAsync.
            HandleException(ex);
          }
        }

        public void Validate()
        {
          var aggregate = new System.Collections.Generic.List<Exception>();

          // Both groups are checked before throwing, so two unanswered questions are flagged
          // together.
          if (!PowerOutageRadioButtonIsClicked())
            aggregate.Add(new ArgumentException("Argument is invalid.", "PowerOutageInvalid"));

          if (!NightlyReplacementRadioButtonIsClicked())
            aggregate.Add(new ArgumentException("Argument is invalid.", "NightlyReplacementInvalid"));

          if (aggregate.Count > 0)
            throw new AggregateException(aggregate);
        }

        public override void OnStart()
        {
            base.OnStart();
            // Page tracking is paired with StopTrack in OnStop.
            AnalyticsAdapter.Tracker.StartTrackPageView(this);
        }

        public override void OnStop()
        {
            base.OnStop();
            AnalyticsAdapter.Tracker.StopTrack(this);
        }
    }
}
