/*
 * Replaces the first "{0}" in a TextView's text with an image, and only then attaches the click
 * handler.
 */
using System;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;

namespace Syteto.PocketAgency.Android.Extensions
{
    public static class ViewExtensions
    {
        public static void SetSpan(this TextView textView, int imageSpanResId, EventHandler onClickEvent = null)
        {
            var stringBuilder = new SpannableStringBuilder(textView.Text);
            var span = new ImageSpan(textView.Context, imageSpanResId);
            var imageSpanTextStart = textView.Text.IndexOf("{0}", StringComparison.Ordinal);

            if (imageSpanTextStart >= 0)
            {
                // The span covers exactly the three characters of "{0}", so the image is drawn in
                // their place.
                stringBuilder.SetSpan(span, imageSpanTextStart, imageSpanTextStart + 3, SpanTypes.InclusiveInclusive);
                textView.SetText(stringBuilder, TextView.BufferType.Spannable);

                if (onClickEvent != null)
                {
                    // Removing before adding keeps repeated calls from attaching the same handler
                    // twice.
                    textView.Click -= onClickEvent;
                    textView.Click += onClickEvent;
                }
            }
        }
    }
}
