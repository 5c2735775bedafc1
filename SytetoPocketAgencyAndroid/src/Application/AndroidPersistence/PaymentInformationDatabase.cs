/*
 * Exposes the Android key-value store, typed for PaymentInformation values, under the
 * IPaymentInformationDatabase interface without adding any members.
 */
using Syteto.PocketAgency.Contract.Models;
using Syteto.PocketAgency.Persistence;
using Syteto.PocketAgency.Persistence.Database;

namespace Syteto.PocketAgency.Android.Application.AndroidPersistence
{
    public class PaymentInformationDatabase : AndroidKeyValueDatabase<PaymentInformation>, IPaymentInformationDatabase
    {
    }

}
