/*
 * Dialog listing the ways to act on an unpaid bill, built from
 * BillHistoryPaymentListItem.GetAllItems. Tapping an item serializes it to JSON under the
 * Attendance extra, dismisses the dialog and hands the result to TargetFragment.OnActivityResult
 * with TargetRequestCode and Ok. Cancelling, by the button, back or an outside touch, only
 * dismisses, so the target gets no result.
 */
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Widget;
using System;
using Newtonsoft.Json;
using Syteto.PocketAgency.Android.UI.Views;
using Android.Views;
using Syteto.PocketAgency.Android.UI.Adapters;
using Android.Graphics.Drawables;
using Android.Content.Res;

namespace Syteto.PocketAgency.Android.UI.Screens
{
	public class BillHistoryPaymentDialog : DialogFragment
	{
		private Button _cancelButton;
		private ListView _optionsListView;
		private GenericListAdapter< BillHistoryPaymentListItemView, BillHistoryPaymentListItem > Adapter { get; set; }
		private BillHistoryPaymentListItem _attendance;

		public BillHistoryPaymentDialog ()
		{
		}

		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			base.OnCreateView (inflater, container, savedInstanceState);

			this.Dialog.SetCanceledOnTouchOutside (true);
			this.Dialog.SetCancelable (true);
			// An empty ColorDrawable is transparent, so only the layout's own background shows.
			this.Dialog.Window.SetBackgroundDrawable( new ColorDrawable() );

			View view;
			view = inflater.Inflate (Resource.Layout.BlankPaymentDialogFragment, null);

			this.AfterViews (view);
			// Requested before OnCreateView returns, which is before the dialog receives its
			// content view, as RequestFeature requires.
			this.Dialog.Window.RequestFeature (WindowFeatures.NoTitle);
			return view;
		}

		private void AfterViews (View view)
		{
			this._optionsListView = view.FindViewById<ListView> (Resource.Id.BlankPaymentDialog_OptionsList);

			this.Adapter = new GenericListAdapter<BillHistoryPaymentListItemView, BillHistoryPaymentListItem>(this.Activity, this._optionsListView, BillHistoryPaymentListItem.GetAllItems( this.Activity) );

			this._optionsListView.ItemClick += OptionsListItemClick;
			this._optionsListView.Adapter = this.Adapter;

			this._cancelButton = view.FindViewById<Button> (Resource.Id.BlankPaymentDialog_CancelButton);
			this._cancelButton.Click += CancelClicked;
		}

		private void OptionsListItemClick (object sender, AdapterView.ItemClickEventArgs e)
		{
			// Adapter positions match the list, so the tapped row's item is taken by index.
			this._attendance = this.Adapter[e.Position];
			var result = new Intent ();
			result.PutExtra( "Attendance", JsonConvert.SerializeObject( this._attendance ) );
			
			this.Dialog.Dismiss();
			// The result is delivered by calling the target fragment directly after dismissing,
			// not through the activity.
			this.TargetFragment.OnActivityResult (TargetRequestCode, (int)global::Android.App.Result.Ok, result);
		}

		private void CancelClicked (object sender, EventArgs e)
		{
			this.Dialog.Dismiss ();
		}

		public override void OnCancel (IDialogInterface dialog)
		{
			// Back and outside touches end up here and share the cancel button's path.
			this.CancelClicked (null, null);
			base.OnCancel (dialog);
		}

		public override void OnDestroyView ()
		{
			if (this.Dialog != null) {
				this.Dialog.SetOnDismissListener (null);
			}
			base.OnDestroyView ();
		}

		public override void OnStart ()
		{
			base.OnStart ();
		}

		public override void OnStop ()
		{
			base.OnStop ();
		}
	}
}
