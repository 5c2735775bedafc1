using Syteto.PocketAgency.Contract.Models;

namespace Syteto.PocketAgency.Persistence.Database
{
    /// <summary>
    /// Key-value store of PaymentInformation records, adding nothing to IKeyValueDatabase.
    /// </summary>
    public interface IPaymentInformationDatabase : IKeyValueDatabase<PaymentInformation>
    {
    }
}
