/*
 * Keeps the push registration id in a local database and forwards it, with the device identifier,
 * to a push provider. It also reports received messages to that provider.
 */
using System;
using System.Threading.Tasks;
using Syteto.PocketAgency.Contract.Managers;
using Syteto.PocketAgency.Persistence.Database;
using Syteto.PocketAgency.Service.Providers;

namespace Syteto.PocketAgency.Core.Managers
{
    public class PushNotificationManager : IPushNotificationManager
    {
        private IDevideIdentifierDatabase _devideIdentifierDatabase;
        private IPushNotificationProvider _pushNotificationProvider;
        private IGCMIdDatabase _GCMIdDatabase;
        /// <summary>
        /// Fixed key under which Register stores the registration id.
        /// </summary>
        private readonly String GCMId_KEY = "GCMId_Key";

        public PushNotificationManager(IDevideIdentifierDatabase devideIdentifierDatabase
            , IPushNotificationProvider pushNotificationProvider
            , IGCMIdDatabase GCMIdDatabase)
        {
            _devideIdentifierDatabase = devideIdentifierDatabase;
            _pushNotificationProvider = pushNotificationProvider;
            _GCMIdDatabase = GCMIdDatabase;
        }

        public async Task NotifyPushReceivid(int messageId, string msisdn)
        {
            await _pushNotificationProvider.NotifyPushReceivid(messageId, msisdn);
        }

        public async Task Register(string registratioID)
        {
            // The id is stored first, and always. It is sent to the provider only once a device
            // identifier has been generated, so before that Register saves locally and makes no
            // remote call.
            _GCMIdDatabase.Save(registratioID, GCMId_KEY);

            if (_devideIdentifierDatabase.GuidGenerated())
            {
                var id = _devideIdentifierDatabase.Get();
                // The stored device identifier is sent in its string form.
                await _pushNotificationProvider.Register(registratioID, id.ToString());
            }
        }
    }
}
