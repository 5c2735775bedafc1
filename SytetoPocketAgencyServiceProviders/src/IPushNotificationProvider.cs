/*
 * Declares asynchronous registration of a device for push messages, and notification that a
 * numbered message was received for an MSISDN.
 */
using System.Threading.Tasks;

namespace Syteto.PocketAgency.Service.Providers
{
    public interface IPushNotificationProvider
    {
        Task Register(string registratioId, string deviceIdentifier);
        Task NotifyPushReceivid(int messageId, string msisdn);
    }
}
