/*
 * Registers a push registration id and reports receipt of a message.
 */
using System.Threading.Tasks;

namespace Syteto.PocketAgency.Contract.Managers
{
    public interface IPushNotificationManager
    {
        Task Register(string registratioId);
        Task NotifyPushReceivid(int messageId,string msisdn);
    }
}
