/*
 * Keeps one device GUID as a string under a fixed key, generating and saving a new one the first
 * time Get finds nothing.
 */
using System;
using Syteto.PocketAgency.Persistence.Database;

namespace Syteto.PocketAgency.Persistence
{
    public class DeviceIdentifierDatabase : IDevideIdentifierDatabase
    {
        IKeyValueDatabase<string> _dataBase;
        readonly string DEVICE_TOKEN_KEY = "DEVICE_TOKEN_KEY";

        public DeviceIdentifierDatabase(IKeyValueDatabase<string> dataBase)
        {
            _dataBase = dataBase;
        }

        public Guid Get()
        {
            var deviceId = _dataBase.Get(DEVICE_TOKEN_KEY);
            Guid id;

            // Only null triggers generation, so a stored empty string goes on to the Guid
            // constructor.
            if (deviceId == null)
            {
                id = Guid.NewGuid();
                // The value comes first and the key second, matching Save(entity, key).
                _dataBase.Save(id.ToString(), DEVICE_TOKEN_KEY);
            }
            else
            {
                id = new Guid(deviceId);
            }
            return id;
        }

        public bool GuidGenerated()
        {
            // Unlike Get, this treats an empty or whitespace value as no identifier.
            return !string.IsNullOrWhiteSpace(_dataBase.Get(DEVICE_TOKEN_KEY));
        }
    }
}
