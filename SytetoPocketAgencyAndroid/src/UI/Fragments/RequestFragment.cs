/*
 * Base for screens that call the server. OnCreateView inflates the layout through OnInflateLayout
 * and hands it to OnInjectViews. A request passed to MakeRequestAsync runs inside a progress
 * dialog and is remembered for a retry. On failure, HandleException maps it to a retry alert, an
 * update alert or a message dialog. Results of those alerts come back in OnActivityResult, which
 * reruns the last request or, when the RequestAttribute asks for it, finishes the screen.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using Syteto.PocketAgency.Android.UI.Extensions;
using Syteto.PocketAgency.Android.UI.Resources;
using Syteto.PocketAgency.Android.UI.Screens;
using Syteto.PocketAgency.Android.UI.Screens.Alerts;
using Syteto.PocketAgency.Contract.Exceptions;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Android.UI.Fragments
{
    /// <summary>
    /// Screen that calls the server. Its view comes from OnInflateLayout and is bound in
    /// OnInjectViews; requests run through MakeRequestAsync, which shows progress and turns a
    /// failure into the matching alert.
    /// </summary>
    public class RequestFragment : BaseFragment
    {
        /// <summary>
        /// Request codes of the two alert dialogs, so OnActivityResult can tell their results
        /// apart.
        /// </summary>
        private const int NetworkFailureCode = 4000;
        private const int OutdatedClientCode = 4001;

        private ProgressDialog _progressDialog;
        /// <summary>
        /// The most recent request, kept so that a retry from the connection alert can run it
        /// again.
        /// </summary>
        private Func<Task> _lastRequest;

        /// <summary>
        /// When set, the page view is tracked from OnStart to OnStop.
        /// </summary>
        protected bool IsAnalyticRegister { get; set; }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = OnInflateLayout(inflater, container, savedInstanceState);
            OnInjectViews(view);
            return view;
        }

        public virtual View OnInflateLayout(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return null;
        }

        public virtual void OnInjectViews(View view)
        {
        }

        public override void OnStart()
        {
            base.OnStart();
            if (IsAnalyticRegister)
                AnalyticsAdapter.Tracker.StartTrackPageView(this);
        }

        public override void OnStop()
        {
            base.OnStop();
            if (IsAnalyticRegister)
                AnalyticsAdapter.Tracker.StopTrack(this);
        }

        /// <summary>
        /// The request is stored before it runs, so even a failed one can be retried. Any
        /// exception, including one thrown synchronously by request, is caught here and handled, so
        /// callers never see it.
        /// </summary>
        protected async Task MakeRequestAsync(Func<Task> request)
        {
            _lastRequest = request;
            OnBeforeRequest();
            try
            {
                await request();
                OnAfterRequest();
            }
            catch (Exception ex)
            {
                OnRequestError();
                HandleException(ex);
            }
        }

        protected void MakeRequest(Action request)
        {
            // Runs the synchronous action inside MakeRequestAsync so it gets the same progress
            // dialog and error handling. The returned task is not awaited.
            _ = MakeRequestAsync(() =>
            {
                request();
                return Task.CompletedTask;
            });
        }

        protected virtual void OnBeforeRequest()
        {
            // The dialog is not cancelable, so the user waits until OnAfterRequest or
            // OnRequestError dismisses it.
            _progressDialog = ProgressDialog.Show(Activity, null, "Aguarde...", true, false);
        }

        protected virtual void OnAfterRequest()
        {
            DismissProgress();
        }

        protected virtual void OnRequestError()
        {
            DismissProgress();
        }

        private void DismissProgress()
        {
            // Clearing the field makes a second dismissal a no-op.
            _progressDialog?.Dismiss();
            _progressDialog = null;
        }

        /// <summary>
        /// No connection offers a retry, an outdated app offers the store, and any other failure
        /// but a field error shows its message.
        /// </summary>
        protected virtual void HandleException(Exception ex)
        {
            // A single wrapped exception is unwrapped, so a failure coming from Task.Wait or
            // Task.Result is matched by its real type.
            if (ex is AggregateException && ((AggregateException)ex).InnerExceptions.Count == 1)
                ex = ((AggregateException)ex).InnerException;
            // A field error is already shown on its field.
            if (ex is Exceptions.FieldException)
                return;

            var intent = new Intent();
            if (ex is NoConnectivityException)
            {
                intent.SetClassName(Activity, typeof(NetworkConnectionFailureAlert));
                StartDialogForResult(intent, NetworkFailureCode);
            }
            else if (ex is OutdatedClientException)
            {
                intent.SetClassName(Activity, typeof(OutdatedClientAlert));
                StartDialogForResult(intent, OutdatedClientCode);
            }
            else
            {
                // The dialog cannot be cancelled, and OK finishes the screen only when its
                // RequestAttribute sets FinishOnCancel. Service messages get a protocol only from
                // an AttendanceException; for any other exception ProtocolText(null) gives an
                // empty string.
                new AlertDialog.Builder(Activity)
                    .SetTitle(Label)
                    .SetMessage(ex is ServiceException ? string.Format(ex.Message, ProtocolText((ex as AttendanceException)?.Protocol)) : ex.Message)
                    .SetCancelable(false)
                    .SetPositiveButton(Resource.String.Ok, (s, e) => FinishOnCancel())
                    .Show();
            }
        }

        /// <summary>
        /// Fills the {0} that the service messages end with: "Protocolo: …", or nothing.
        /// </summary>
        private string ProtocolText(string protocol)
        {
            // Example: protocol "123" gives the Protocol resource string, a colon, a space and
            // 123.
            return string.IsNullOrEmpty(protocol) ? string.Empty : $"{GetString(Resource.String.Protocol)}: {protocol}";
        }

        public override async void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // OK on the connection alert means retry; any other result from either alert counts as
            // giving up.
            if (requestCode == NetworkFailureCode && resultCode == Result.Ok)
            {
                // The screens make their request in OnStart or OnResume; a retry reruns it.
                if (_lastRequest != null)
                    await MakeRequestAsync(_lastRequest);
            }
            else if (requestCode == NetworkFailureCode || requestCode == OutdatedClientCode)
            {
                FinishOnCancel();
            }
        }

        private void FinishOnCancel()
        {
            // Of returns a default attribute when the class has none, so such screens stay open.
            if (RequestAttribute.Of(this).FinishOnCancel)
                Finish(true);
        }

        protected void ShowErrorMessage(EditText field, TextView message, int exception, Drawable icon = null)
        {
            this.ShowError(field, message, exception, icon);
        }

        protected Account GetAccountFromArgument()
        {
            var json = Arguments?.GetString(Constants.AccountJSON);
            // With no argument this gives null; otherwise the account is read back from the JSON
            // string stored under Constants.AccountJSON.
            return json == null ? null : JsonConvert.DeserializeObject<Account>(json);
        }

        public void Finish(bool isCancel = false)
        {
            (Activity as Activities.BaseActivity).FinishFragment(this, isCancel);
        }

        protected void FinishWithResult(Result result, Intent data = null)
        {
            // The target and request code are read before Finish, and the result is sent after it,
            // straight to the target's int overload, which BaseFragment turns into Result.
            var target = TargetFragment;
            var requestCode = TargetRequestCode;
            Finish();
            target?.OnActivityResult(requestCode, (int)result, data);
        }
    }
}
