/*
 * Reports push-notification events over HTTP: each method formats its arguments into a path, turns
 * it into a URI with CreateUri, and posts to it with no body.
 */
using Syteto.PocketAgency.Service.Providers;
using System;
using System.Threading.Tasks;

namespace Syteto.PocketAgency.Http.Providers
{
    public class PushNotificationProvider: BaseProvider, IPushNotificationProvider
    {
        public async Task NotifyPushReceivid(int messageId, string msisdn)
        {   
            var uri = CreateUri(string.Format("Push/Receivid/{0}/{1}", messageId, msisdn));
            await base.PostAsync(uri, null);
        }

        public async Task Register(string registratioId, string deviceIdentifier)
        {
            // The path puts the device identifier before the registration id, the reverse of the
            // parameter order: Register("r1", "d1") posts to "Push/d1/r1".
            var uri = CreateUri(string.Format("Push/{0}/{1}", deviceIdentifier, registratioId));
            await base.PostAsync(uri, null);
        }
    }
}
