/*
 * Maintenance requests for an installation: disconnector replacement, service fees, cut-off
 * requests, damage reimbursement, location change, temporary connection, tree pruning and a
 * call-back, plus a synchronous date check and an equipment list.
 */
using Syteto.PocketAgency.Contract.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Contract.Managers
{
    public interface IMaintenanceManager
    {
        Task<DisconnectorReplacementAttendance> ReplaceDisconnector(Account account, Install facility, bool isPowerOutage, bool isNightly);
        Task<MaintenanceCutOffAttendance> ServicesFees(Account account, Install facility);
        /// <summary>
        /// Both dates are required; the second parameter is the reconnection date, despite its
        /// spelling.
        /// </summary>
        Task<Attendance> RequestCutOff(Account account, Install facility, DateTime CutOffDate, DateTime reconnecrOffDate);
        void VerifyDate(DateTime dateTime);
        Task<IList<Equipment>> GetEquipments();
        /// <summary>
        /// Besides the equipment itself, the caller supplies model, brand, usage time, when the
        /// damage occurred, whether it was repaired, a cause and free-text additional information.
        /// </summary>
        Task<Attendance> DamageReimbursement(Account account, Install install, Equipment equipment, string equipmentModel, string equipmentBrand, string equipmentUsageTime, DateTime occurranceDateTime, bool wasRepaired, string additionalInformation, string damageCause);
        /// <summary>
        /// docTaype defaults to the string RG when the caller omits the document type.
        /// </summary>
        Task<Attendance> ChangeLocation(Account account, Install install, string docNumber, string docExpediter, string docTaype = "RG");
        Task<Attendance> TemporaryConnection(Account account, Install install, TemporaryConnection temporaryConnection);
        Task<Attendance> RequestPruneTree(Account account, Install facility, AddressDetailed address, string referencePoint);
        /// <summary>
        /// Unlike the attendance requests, CallMe takes just a name and mobile number and returns a
        /// bool.
        /// </summary>
        Task<bool> CallMe(string name, string mobileNumber);
    }
}
