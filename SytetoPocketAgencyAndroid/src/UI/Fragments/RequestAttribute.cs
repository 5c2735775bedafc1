using System;
using System.Linq;

namespace Syteto.PocketAgency.Android.UI.Fragments
{
    /// <summary>
    /// How a RequestFragment treats its requests: FinishOnCancel closes the screen when the user
    /// gives up on a failed request; RequestOnResume marks a screen that makes its request each
    /// time it shows.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class RequestAttribute : Attribute
    {
        public bool FinishOnCancel { get; set; }
        public bool RequestOnResume { get; set; }

        public static RequestAttribute Of(object fragment)
        {
            return fragment.GetType().GetCustomAttributes(typeof(RequestAttribute), true).FirstOrDefault() as RequestAttribute
                ?? new RequestAttribute();
        }
    }
}
