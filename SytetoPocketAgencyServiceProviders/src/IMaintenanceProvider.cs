/*
 * Declares asynchronous field-service requests for an install: disconnector replacement, service
 * fees, a cut-off with a reconnect date, equipment damage reimbursement, a location change, a
 * temporary connection, tree pruning and call-back requests. Most calls return an Attendance or a
 * subtype of it. CallMe returns a bool, and GetEquipments returns the equipment list.
 */
using Syteto.PocketAgency.Contract.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Service.Providers
{
    public interface IMaintenanceProvider
    {
        Task<DisconnectorReplacementAttendance> ReplaceDisconnector(Account account, Install facility, bool isPowerOutage, bool isNightly);
        Task<MaintenanceCutOffAttendance> GetServicesFees(string customerId, string installNumber);
        Task<Attendance> RequestCutOff(Account account, string installNumber, DateTime CutOffDate, DateTime reconnectDate);
        Task<Attendance> DamageReimbursement(Account account, string installNumber, Equipment equipment, string equipmentModel, string equipmentBrand, string equipmentUsageTime, DateTime occurranceDateTime, bool wasRepaired, string additionalInformation, string damageCause);
        Task<Attendance> ChangeLocation(string customerId, string installNumber, string mobileNumber, string docNumber, string docExpediter, string docTaype);
        Task<Attendance> TemporaryConnection(Account account, string installNumber, string mobileNumber, TemporaryConnection temporaryConnection);
        Task<Attendance> RequestPruneTree(Account account, Install facility, AddressDetailed address, string referencePlace);
        Task<bool> CallMe(CallMeRequest requestData);
        /// <summary>
        /// Returns items of the same Equipment type that DamageReimbursement takes as its equipment
        /// argument.
        /// </summary>
        Task<IList<Equipment>> GetEquipments();
    }
}
