// Stand-in for Android.Graphics and Android.Graphics.Drawables (the Android framework): colours as values, drawables as named placeholders.
using System;
using System.Globalization;

namespace Android.Graphics
{
    public struct Color
    {
        readonly uint _argb;
        public Color(int argb) { _argb = (uint)argb; }
        public static Color White => new Color(unchecked((int)0xFFFFFFFF));
        public static Color Black => new Color(unchecked((int)0xFF000000));
        public static Color Gray => new Color(unchecked((int)0xFF888888));
        public static Color Transparent => new Color(0);
        /// <summary>
        /// Android's parseColor needs '#' with 6 or 8 digits, or takes a colour name; this also
        /// takes 3 or 4 digits or no '#', but no names.
        /// </summary>
        public static Color ParseColor(string s)
        {
            var hex = s.TrimStart('#');
            if (hex.Length == 3 || hex.Length == 4) hex = string.Concat(System.Linq.Enumerable.Select(hex, c => new string(c, 2)));
            var v = uint.Parse(hex, NumberStyles.HexNumber);
            return new Color((int)(hex.Length <= 6 ? 0xFF000000 | v : v));
        }
        public override string ToString() => "#" + _argb.ToString("X8");
    }


}

namespace Android.Graphics.Drawables
{
    /// <summary>A drawable resource by name only (no image files here).</summary>
    public class Drawable : Java.Lang.Object
    {
        public Drawable() { }
        public Drawable(string name) { Name = name; }
        public string Name { get; }
        public override string ToString() => Name ?? GetType().Name;
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable() { }
        public ColorDrawable(Color color) : base("color:" + color) { Color = color; }
        public Color Color { get; set; }
    }
}
