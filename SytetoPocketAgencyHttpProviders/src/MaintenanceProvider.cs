/*
 * Sends maintenance service requests to a remote HTTP service and returns the results. Each public
 * method builds a relative URI with CreateUri, usually builds a request object from account and
 * install data, and hands both to the inherited ActionAsync with a lambda that performs the GET or
 * POST. Most lambdas catch C2M2Exception and wrap it in the returned attendance object, so
 * failures of that type come back as data rather than exceptions. The class declares no fields, so
 * calls do not depend on one another or on any order.
 */
using System;
using System.Threading.Tasks;
using System.Net.Http;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using Syteto.PocketAgency.Service.Providers;
using Torbevan.C2M2.Data.Model;
using Torbevan.C2M2.Data.Model.Enums;
using Torbevan.C2M2.Data.Model.Exceptions;
using System.Collections.Generic;
using Syteto.PocketAgency.Contract.Models;

namespace Syteto.PocketAgency.Http.Providers
{
    /// <summary>
    /// Implements IMaintenanceProvider on top of BaseProvider, which supplies CreateUri,
    /// ActionAsync, GetAsync and PostAsync.
    /// </summary>
    public class MaintenanceProvider : BaseProvider, IMaintenanceProvider
    {
        #region Disconnector Replacement
        #region Create
        /// <summary>
        /// The isPowerOutage and isNightly flags are sent unchanged. The install is identified by
        /// facility.Id, and the customer by the account.
        /// </summary>
        public async Task<DisconnectorReplacementAttendance> ReplaceDisconnector(Account account, Install facility, bool isPowerOutage, bool isNightly)
        {
            // The request object is built before ActionAsync runs, so a null account or facility
            // throws NullReferenceException here, before any HTTP call and outside the catch
            // below. ActionAsync passes the URI and this request back into the lambda as
            // serviceUri and request.
            return await ActionAsync<DisconnectorReplacementAttendance, DisconnectorReplacementRequest>(CreateUri("DisconnectorReplacement/"), new DisconnectorReplacementRequest()
            {
                CustomerId = account.CustomerId,
                InstallNumber = facility.Id,
                IsPowerOutage = isPowerOutage,
                IsNightly = isNightly,
                PhoneNumber = account.MobileNumber
            }, async (serviceUri, request) =>
            {
                DisconnectorReplacementAttendance attendance;

                try
                {
                    // The second type argument is the type the response is read into.
                    attendance = await PostAsync<DisconnectorReplacementRequest, DisconnectorReplacementAttendance>(serviceUri, request);
                }
                catch (C2M2Exception exception)
                {
                    // Only C2M2Exception is turned into a result. The attendance then carries the
                    // error instead of throwing, so callers must check it rather than rely on a
                    // catch. Any other exception still propagates.
                    attendance = new DisconnectorReplacementAttendance(exception);
                }

                return attendance;
            });
        }
        #endregion
        #endregion

        #region Cutoff Request
        #region Create

        /// <summary>
        /// Uses the ActionAsync overload with no request body, so the lambda receives only the URI.
        /// </summary>
        public async Task<MaintenanceCutOffAttendance> GetServicesFees(string customerId, string installNumber)
        {
            // Both values are placed into the path as given, with no escaping. A '/' or '?' in
            // either would change which resource is addressed, so callers must pass plain
            // identifiers.
            return await ActionAsync<MaintenanceCutOffAttendance>(CreateUri($"MaintenanceCutOff/{customerId}/{installNumber}"), async (serviceUri) =>
            {
                MaintenanceCutOffAttendance attendance;

                try
                {
                    // Both the fee lookup and RequestCutOff use the MaintenanceCutOff resource.
                    // Here it is a GET keyed by customer and install, and the cutoff request is a
                    // POST to the bare path.
                    attendance = await GetAsync<MaintenanceCutOffAttendance>(serviceUri);
                }
                catch (C2M2Exception exception)
                {
                    // Same error-to-result wrapping as the other calls. A failed fee lookup
                    // returns a MaintenanceCutOffAttendance that holds the exception.
                    attendance = new MaintenanceCutOffAttendance(exception);
                }

                return attendance;
            });
        }
        /// <summary>
        /// Takes the install number as a string rather than an Install. The two dates are sent as
        /// given, and nothing here checks that reconnectDate falls after CutOffDate.
        /// </summary>
        public async Task<Attendance> RequestCutOff(Account account, string installNumber, DateTime CutOffDate, DateTime reconnectDate)
        {
            // Identifiers travel in the POST body here, not in the path as in GetServicesFees, so
            // their characters do not change the address.
            return await ActionAsync<Attendance, MaintenanceCufOffRequest>(CreateUri($"MaintenanceCutOff/"), new MaintenanceCufOffRequest
            {
                CustomerId = account.CustomerId,
                CpfCnpj = account.CpfCnpj,
                MobileNumber = account.MobileNumber,
                InstallNumber = installNumber,
                CutOffDate = CutOffDate,
                ReconnectDate = reconnectDate
            }, async (serviceUri, request) =>
            {
                Attendance attendance;

                try
                {
                    attendance = await PostAsync<MaintenanceCufOffRequest, Attendance>(serviceUri, request);
                }
                catch (C2M2Exception exception)
                {
                    // Errors are wrapped in the base Attendance type, which is also what a
                    // successful POST returns.
                    attendance = new Attendance(exception);
                }

                return attendance;
            });
        }
        #endregion
        #endregion

        #region Damage Reimbursement        
        #region Create
        /// <summary>
        /// ActionAsync's result type is inferred from the lambda, which returns
        /// IList&lt;Equipment&gt;.
        /// </summary>
        public async Task<IList<Equipment>> GetEquipments()
        {
            // The same DamageReimbursement/ path is used with GET to list equipment and with POST
            // in DamageReimbursement to submit a claim.
            return await ActionAsync(CreateUri($"DamageReimbursement/"), async (serviceUri) =>
            {
                // Whatever GetAsync yields is returned as-is, with no null or empty check.
                IList<Equipment> equipmentList;

                // There is no try/catch here, unlike the other calls. A C2M2Exception from this
                // lookup reaches the caller as an exception, not as an empty list.
                equipmentList = await GetAsync<IList<Equipment>>(serviceUri, true);

                return equipmentList;
            });
        }

        /// <summary>
        /// Request fields are set by name, but several parameters are plain strings in a different
        /// order from the fields. Swapping two string arguments at the call site, such as model and
        /// brand, compiles and silently sends them in each other's fields. The occurranceDateTime
        /// parameter feeds OccurrenceDateTime.
        /// </summary>
        public async Task<Attendance> DamageReimbursement(Account account, string installNumber, Equipment equipment, string equipmentModel, string equipmentBrand, string equipmentUsageTime, DateTime occurranceDateTime, bool wasRepaired, string additionalInformation, string damageCause)
        {
            return await ActionAsync<Attendance, DamageReimbursementRequest>(CreateUri($"DamageReimbursement/"), new DamageReimbursementRequest() {
                CustomerId = account.CustomerId,
                InstallNumber = installNumber,
                OccurrenceDateTime = occurranceDateTime,
                AdditionalInfo = additionalInformation,
                EquipmentWasRepaired = wasRepaired,
                EquipmentBrand = equipmentBrand,
                EquipmentModel = equipmentModel,
                Equipment = equipment,
                EquipmentUsageTime = equipmentUsageTime,
                DamageCause = damageCause,
                PhoneNumber = account.MobileNumber

            }, async (serviceUri, request) =>
            {
                Attendance attendance;

                try
                {
                    attendance = await PostAsync<DamageReimbursementRequest, Attendance>(serviceUri, request);
                }
                catch (C2M2Exception exception)
                {
                    // As elsewhere, a C2M2Exception becomes an error-carrying Attendance instead
                    // of propagating.
                    attendance = new Attendance(exception);
                }

                return attendance;
            });
        }
        #endregion
        #endregion

        #region Change Location

        /// <summary>
        /// Takes raw strings instead of an Account. docNumber maps to DocumentId, docExpediter to
        /// IssuingInstitution and docType to DocumentType.
        /// </summary>
        public async Task<Attendance> ChangeLocation(string customerId, string installNumber, string mobileNumber, string docNumber, string docExpediter, string docType)
        {
            return await ActionAsync<Attendance, ChangeLocationRequest>(CreateUri($"ChangeLocation/"), new ChangeLocationRequest
            {
                CustomerId = customerId,
                InstallNumber = installNumber,
                MobileNumber = mobileNumber,
                DocumentId = docNumber,
                DocumentType = docType,
                IssuingInstitution = docExpediter
            }, async (serviceUri, request) =>
            {
                Attendance attendance;

                try
                {
                    // Any exception other than C2M2Exception, for example from the transport,
                    // still propagates out of this method.
                    attendance = await PostAsync<ChangeLocationRequest, Attendance>(serviceUri, request);
                }
                catch (C2M2Exception exception)
                {
                    attendance = new Attendance(exception);
                }

                return attendance;
            });
        }
        #endregion

        #region Temporary Connection
        #region Create
        /// <summary>
        /// The whole Account is sent as AccountData, and mobileNumber is sent separately beside it,
        /// so the two phone values are not reconciled here. A null temporaryConnection throws
        /// NullReferenceException while the request is built.
        /// </summary>
        public async Task<Attendance> TemporaryConnection(Account account, string installNumber, string mobileNumber, TemporaryConnection temporaryConnection)
        {
            return await ActionAsync<Attendance, TemporaryConnectionRequest>(CreateUri($"TemporaryConnection/"), new TemporaryConnectionRequest()
            {
                AccountData = account,
                InstallNumber = installNumber,
                MobileNumber = mobileNumber,
                Address = temporaryConnection.Address,
                Capacity = temporaryConnection.DisconectorCapacity,
                Class = temporaryConnection.InstallClass,
                EndDate = temporaryConnection.EndDate,
                Equipments = temporaryConnection.Equipments,
                ReferencePlace = temporaryConnection.Reference,
                StarDate = temporaryConnection.StarDate,
                Type = temporaryConnection.InstallType
            }, async (serviceUri, request) =>
             {
                 Attendance attendance;

                 try
                 {
                     attendance = await PostAsync<TemporaryConnectionRequest, Attendance>(serviceUri, request);
                 }
                 catch (C2M2Exception exception)
                 {
                     // Wraps C2M2Exception into the returned Attendance, matching the other POST
                     // calls.
                     attendance = new Attendance(exception);
                 }

                 return attendance;
             });
        }
        #endregion
        #endregion

        #region Prune Tree
        #region Create
        public async Task<Attendance> RequestPruneTree(Account account, Install facility, AddressDetailed address, string referencePlace)
        {
            // CustomerName joins the first and last names with a space. Interpolation renders null
            // as empty, so FirstName "Ana" with a null LastName gives "Ana " with a trailing
            // space.
            return await ActionAsync<Attendance, PruneTreeRequest>(CreateUri("PruneTree/"), new PruneTreeRequest()
            {
                CustomerId = account.CustomerId,
                CustomerName = $"{account.FirstName} {account.LastName}",
                InstallNumber = facility.Id,
                Address = address,
                ReferencePlace = referencePlace,
                PhoneNumber = account.MobileNumber
            }, async (serviceUri, request) =>
            {
                Attendance attendance;

                try
                {
                    attendance = await PostAsync<PruneTreeRequest, Attendance>(serviceUri, request);
                }
                catch (C2M2Exception exception)
                {
                    // A C2M2Exception from the prune-tree POST is returned inside the Attendance
                    // rather than thrown.
                    attendance = new Attendance(exception);
                }

                return attendance;
            });
        }
        #endregion
        #endregion

        #region Call Me
        #region Create
        /// <summary>
        /// Unlike the other methods, the caller's CallMeRequest is forwarded unchanged instead of
        /// being assembled here.
        /// </summary>
        public async Task<bool> CallMe(CallMeRequest requestData)
        {
            // Uses bool as ActionAsync's result type, so the result comes only from the lambda's
            // return value.
            return await ActionAsync<bool, CallMeRequest>(CreateUri("CallMe/"), requestData, async (serviceUri, request) =>
            {
                // The response body is not read. Any failure surfaces as an exception, so this
                // method never returns false; true only means the POST completed.
                await PostAsync(serviceUri, request);

                return true;
            });
        }
        #endregion
        #endregion
    }
}
