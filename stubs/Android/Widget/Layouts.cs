// Stand-in for Android.Widget layouts (the Android framework): containers holding children.
using System;
using System.Linq;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class RadioGroup : LinearLayout
    {
        public class CheckedChangeEventArgs : EventArgs
        {
            /// <summary>
            /// The checked id is dropped. Xamarin's CheckedChangeEventArgs exposes it as CheckedId,
            /// which this stub lacks.
            /// </summary>
            public CheckedChangeEventArgs(int checkedId) { }
        }

        public RadioGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;
        System.Collections.Generic.IEnumerable<RadioButton> Buttons() => Children.OfType<RadioButton>();

        bool _busy;
        internal void ChildChecked(RadioButton button)
        {
            if (button == null || !button.Checked || _busy) return;
            _busy = true;
            try { foreach (var b in Buttons().Where(b => b != button)) b.Checked = false; }
            finally { _busy = false; }
            CheckedChange?.Invoke(this, new CheckedChangeEventArgs(button.Id));
        }
    }
}
