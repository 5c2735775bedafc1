using System;
using System.Linq;
using Android.Graphics.Drawables;

namespace Syteto.PocketAgency.Android.UI.Fragments
{
    /// <summary>
    /// Describes a screen: its action bar title and icon, each a resource id or a name such as
    /// "@string/X" or "@drawable/Y", the label of its protocol, the options menu it shows and the
    /// screen that Finish returns to.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class FragmentAttribute : Attribute
    {
        public object Label { get; set; }
        public object Icon { get; set; }
        public object ProtocolLabel { get; set; }
        public Type ParentFragment { get; set; }
        /// <summary>
        /// A cancelled screen pops only itself instead of returning to ParentFragment.
        /// </summary>
        public bool CancelIgnoreParent { get; set; }
        public int Menu { get; set; }

        public static FragmentAttribute Of(object fragment)
        {
            return fragment.GetType().GetCustomAttributes(typeof(FragmentAttribute), true).FirstOrDefault() as FragmentAttribute;
        }

        /// <summary>
        /// The id of a resource given by id or by name; 0 when none is given.
        /// </summary>
        public static int GetResourceId(object resource, BaseFragment fragment)
        {
            if (resource is int)
                return (int)resource;
            var name = resource as string;
            return string.IsNullOrEmpty(name) ? 0 : fragment.Resources.GetIdentifier(name, null, global::Android.App.Application.Context.PackageName);
        }

        public static string GetLabel(BaseFragment fragment)
        {
            return fragment.Label;
        }

        public static Drawable GetIcon(BaseFragment fragment)
        {
            return fragment.Icon == 0 ? null : fragment.Resources.GetDrawable(fragment.Icon);
        }

        public static Type GetParentFragment(BaseFragment fragment, bool isCancel)
        {
            var attribute = Of(fragment);
            if (attribute == null || (isCancel && attribute.CancelIgnoreParent))
                return null;
            return attribute.ParentFragment;
        }
    }
}
