/*
 * Exposes the string-valued Android key-value store under the IGCMIdDatabase interface, adding
 * nothing.
 */
using Syteto.PocketAgency.Persistence;
using Syteto.PocketAgency.Persistence.Database;

namespace Syteto.PocketAgency.Android.Application.AndroidPersistence
{
    public class GCMIdDatabase : AndroidKeyValueDatabase<string>, IGCMIdDatabase
    {
    }
}
