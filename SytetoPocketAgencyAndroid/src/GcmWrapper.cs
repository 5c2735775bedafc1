using Android.App;
using Android.Content;
using Gcm.Client;

namespace Syteto.PocketAgency.Android
{
    /// <summary>
    /// Registers the device for push messages; the registration id reaches the server through
    /// IPushNotificationManager once the device has an identifier.
    /// </summary>
    public static class GcmWrapper
    {
        public const string SenderId = "pocketagency";

        public static void RegisterInGCMIfNeeded(Context context)
        {
            GcmClient.CheckDevice(context);
            GcmClient.CheckManifest(context);

            if (!GcmClient.IsRegistered(context))
                GcmClient.Register(context, SenderId);
            else
                ManagerFactory.PushNotificationManager.Register(GcmClient.GetRegistrationId(context));
        }
    }

    /// <summary>
    /// Receives the registration id and the push messages.
    /// </summary>
    [Service]
    public class PushNotificationService : GcmServiceBase
    {
        public PushNotificationService() : base(GcmWrapper.SenderId) { }

        protected override void OnRegistered(Context context, string registrationId)
        {
            ManagerFactory.PushNotificationManager.Register(registrationId);
        }

        protected override void OnUnRegistered(Context context, string registrationId)
        {
        }

        protected override async void OnMessage(Context context, Intent intent)
        {
            var account = await ManagerFactory.AccountManager.GetAccountAsync();
            await ManagerFactory.PushNotificationManager.NotifyPushReceivid(intent.GetIntExtra("messageId", 0), account?.MobileNumber);
        }

        protected override void OnError(Context context, string errorId)
        {
        }
    }
}
