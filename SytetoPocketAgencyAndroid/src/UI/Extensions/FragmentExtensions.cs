/*
 * Shows and hides validation errors in fragments. Showing sets the message text and makes it
 * visible, then marks the field in one of two ways: a warning icon at the right end of an
 * EditText, or the layout's last child made visible when that child is an ImageView. Hiding
 * reverses both. The BaseFragment overloads cast to RequestFragment and delegate. AfterTextChanged
 * finds a field's message view by naming convention and clears its error.
 */
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using Syteto.PocketAgency.Android.UI.Fragments;
using System;
namespace Syteto.PocketAgency.Android.UI.Extensions
{
    public static class FragmentExtensions
    {
        /// <summary>
        /// A field whose id name is "email" has its message view named "emailMessage".
        /// </summary>
        public const string PATTENER_ERROR_MESSAGE_VIEW = "{0}Message";

        #region ShowError

        public static void ShowError(this BaseFragment fragment, EditText fieldEditText, TextView messageTextView, int exception,
            Drawable icon = null)
        {
            // The cast throws InvalidCastException when the fragment isn't a RequestFragment.
            ShowError((RequestFragment) fragment, fieldEditText, messageTextView, exception, icon);
        }

        public static void ShowError(this RequestFragment fragment, EditText fieldEditText, TextView messageTextView, int exception,
            Drawable icon = null)
        {
            // The white warning drawable is used when no icon is passed.
            icon = icon ?? fragment.Resources.GetDrawable(Resource.Drawable.ic_warning_white_24dp);
            messageTextView.Text = fragment.GetString(exception);
            messageTextView.Visibility = ViewStates.Visible;
            if (fieldEditText != null)
            {
                // The icon goes in the right-hand slot; the left, top and bottom slots are
                // cleared.
                fieldEditText.SetCompoundDrawablesWithIntrinsicBounds(null, null, icon, null);
            }
        }

        public static void ShowError(this BaseFragment fragment, ViewGroup layout, TextView messageTextView, int exception)
        {
            ShowError((RequestFragment) fragment, layout, messageTextView, exception);
        }

        public static void ShowError(this RequestFragment fragment, ViewGroup layout, TextView messageTextView, int exception)
        {
            messageTextView.Text = fragment.GetString(exception);
            messageTextView.Visibility = ViewStates.Visible;
            // By convention the layout's last child is the error icon. When that child isn't an
            // ImageView, or the layout has no children, only the message is shown.
            var lastImageView = layout.GetChildAt(layout.ChildCount - 1);
            if (lastImageView is ImageView)
            {
                lastImageView.Visibility = ViewStates.Visible;
            }
        }

        public static void ShowError(this RequestFragment fragment, EditText fieldEditText, TextView messageTextView,
            string messageException, Drawable icon = null)
        {
            // This overload takes ready-made text instead of a string resource id.
            icon = icon ?? fragment.Resources.GetDrawable(Resource.Drawable.ic_warning_white_24dp);
            messageTextView.Text = messageException;
            messageTextView.Visibility = ViewStates.Visible;
            if (fieldEditText != null)
            {
                fieldEditText.SetCompoundDrawablesWithIntrinsicBounds(null, null, icon, null);
            }
        }

        #endregion

        #region HideError

        public static void HideError(this BaseFragment fragment, ViewGroup layout, TextView messageTextView)
        {
            HideError((RequestFragment) fragment, layout, messageTextView);
        }

        public static void HideError(this RequestFragment fragment, ViewGroup layout, TextView messageTextView)
        {
            // The text is emptied as well as hidden so that an old message can't show when the
            // view is made visible again.
            messageTextView.Text = string.Empty;
            messageTextView.Visibility = ViewStates.Gone;
            var lastImageView = layout.GetChildAt(layout.ChildCount - 1);
            if (lastImageView is ImageView)
            {
                lastImageView.Visibility = ViewStates.Gone;
            }
        }

        public static void HideError(this BaseFragment fragment, EditText fieldEditText, TextView messageTextView)
        {
            HideError((RequestFragment) fragment, fieldEditText, messageTextView);
        }

        public static void HideError(this RequestFragment fragment, EditText fieldEditText, TextView messageTextView)
        {
            messageTextView.Text = string.Empty;
            messageTextView.Visibility = ViewStates.Gone;
            if (fieldEditText != null)
            {
                // Every compound drawable is cleared, not only the warning icon.
                fieldEditText.SetCompoundDrawablesWithIntrinsicBounds(null, null, null, null);
            }
        }

        #endregion

        public static void AfterTextChanged(this BaseFragment fragment, EditText editText)
        {
            // GetResourceName returns "package:id/name", so the text after the slash is the bare
            // name. For example, "pkg:id/email" becomes "email", which leads to a lookup of the id
            // "emailMessage" in the activity's package.
            var fieldName = fragment.Resources.GetResourceName(editText.Id);
            fieldName = fieldName.Substring(fieldName.IndexOf("/") + 1);
            var messageTextView =
                fragment.View.FindViewById<TextView>(fragment.Resources.GetIdentifier(
                    string.Format(PATTENER_ERROR_MESSAGE_VIEW, fieldName), "id", fragment.Activity.PackageName));
            // This goes through the BaseFragment EditText overload, so the fragment must also be a
            // RequestFragment.
            HideError(fragment, editText, messageTextView);
        }

        public static void SetClassName(this global::Android.Content.Intent intent, global::Android.Content.Context context, Type type)
        {
            // The type's full name is used as the component class name within the given context's
            // package.
            intent.SetClassName(context, type.FullName);
        }
    }
}
