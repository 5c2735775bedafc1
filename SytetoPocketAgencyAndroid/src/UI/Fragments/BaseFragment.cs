/*
 * Base for the app's screens. It resolves the action bar title and icon lazily from the fragment
 * arguments or the class's FragmentAttribute, turns the options menu on from that attribute, and
 * forwards navigation to the hosting BaseActivity. A screen opened with StartFragmentForResult or
 * StartDialogForResult gets this fragment as its target, and its result comes back through the
 * typed OnActivityResult overload that subclasses override.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Syteto.PocketAgency.Android.UI.Activities;
using Syteto.PocketAgency.Android.UI.Resources;

namespace Syteto.PocketAgency.Android.UI.Fragments
{
    /// <summary>
    /// Screen hosted by a BaseActivity. Its title and icon come from the "ActionBarTitle" and
    /// "ActionBarIcon" arguments when given, else from its FragmentAttribute.
    /// </summary>
    public class BaseFragment : global::Android.Support.V4.App.Fragment
    {
        private string _label;
        private int? _icon;

        public string Label
        {
            get
            {
                // The argument wins, and the attribute's label is used only when no argument is
                // given. While neither gives a label, _label stays null and the lookup runs again
                // on the next get.
                if (_label == null)
                {
                    _label = Arguments?.GetString(Constants.Label);
                    var attribute = FragmentAttribute.Of(this);
                    var id = attribute == null ? 0 : FragmentAttribute.GetResourceId(attribute.Label, this);
                    if (_label == null && id != 0)
                        _label = GetString(id);
                }
                return _label;
            }
            set { _label = value; }
        }

        public int Icon
        {
            get
            {
                // This runs only once: after the first get _icon is never null, so a result of 0
                // (no icon anywhere) is cached too.
                if (_icon == null)
                {
                    _icon = Arguments?.GetInt(Constants.Icon, 0) ?? 0;
                    var attribute = FragmentAttribute.Of(this);
                    if (_icon == 0 && attribute != null)
                        _icon = FragmentAttribute.GetResourceId(attribute.Icon, this);
                }
                return _icon.Value;
            }
            set { _icon = value; }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            var attribute = FragmentAttribute.Of(this);
            HasOptionsMenu = attribute != null && attribute.Menu != 0;
        }

        public void HideKeyboard()
        {
            (Activity as BaseActivity)?.HideKeyboard();
        }

        public global::Android.Support.V4.App.Fragment StartFragment(Intent intent)
        {
            return (Activity as BaseActivity).StartFragment(intent);
        }

        public void StartFragmentForResult(Intent intent, int requestCode)
        {
            // The new screen gets this one as its target, so its result arrives here with
            // requestCode.
            StartFragment(intent).SetTargetFragment(this, requestCode);
        }

        public void StartDialogForResult(Intent intent, int requestCode)
        {
            (Activity as BaseActivity).StartDialogFrament(intent).SetTargetFragment(this, requestCode);
        }

        public override void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Converts the platform's int result code into Result for the typed overload that
            // subclasses override.
            OnActivityResult(requestCode, (Result)resultCode, data);
        }

        public virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }
    }
}
