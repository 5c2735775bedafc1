/*
 * Handles facility (install) lookups through the provider, wrapped in the inherited blockage
 * handling, and keeps a locally stored default facility. Provider lookups run inside ExecuteAsync.
 * A C2M2Exception is handed to an AttendanceAssertion, except in GetInstallAdditionalData, which
 * swallows it. The default facility is saved and read under one fixed key, and MoveDefaultToFirst
 * uses it to reorder a caller's list in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Syteto.PocketAgency.Contract.Managers;
using Syteto.PocketAgency.Contract.Models;
using Syteto.PocketAgency.Core.Assertions;
using Syteto.PocketAgency.Core.Validators;
using Syteto.PocketAgency.Persistence.Database;
using Syteto.PocketAgency.Service.Providers;
using Torbevan.C2M2.Data.Model;
using Torbevan.C2M2.Data.Model.Exceptions;

namespace Syteto.PocketAgency.Core.Managers
{
    /// <summary>
    /// Manager de facilities
    /// </summary>
    public class FacilityManager : BlockageManager, IFacilityManager
    {
        /// <summary>
        /// Because there is only one storage key, only one default facility is kept, and each save
        /// overwrites it.
        /// </summary>
        private readonly string DEFAULT_FACILITY_KEY = "DEFAULT_FACILITY_KEY";
        private readonly IFacilityDatabase _facilityRepository;
        private readonly IFacilityProvider _facilityProvider;

        public FacilityManager(IFacilityDatabase facilityRepository, IFacilityProvider facilityProvider,
            IBlockageDatabase blockageRepository)
            : base(blockageRepository)
        {
            _facilityProvider = facilityProvider;
            _facilityRepository = facilityRepository;
        }

        /// <summary>
        /// Consulta facilitys por numero de conta e instalação
        /// </summary>
        /// <param name="account">Conta</param>
        /// <param name="installNumber">Numero da instalação</param>
        /// <returns>Coleção de facilities</returns>
        public async Task<Tuple<Account, Install>> GetFaciltyByAccountAndInstallNumber(Account account, string installNumber)
        {
            // Stays null if the action fails before assigning it and the assertion in the catch
            // does not throw.
            Tuple<Account, Install> tuple = null;

            try
            {
                await ExecuteAsync(async () =>
                         {
                             // An Install holding only the id lets the field validator check the
                             // account and install number together before any provider call.
                             Install facility = new Install { Id = installNumber };

                             //validação
                             new AccountAndInstallFieldValidator().Validate(account, facility);

                             tuple = await _facilityProvider.GetFacilityAsync(installNumber, account);

                             // Runs inside the action after the provider returns, so this check on
                             // the returned install is also covered by ExecuteAsync.
                             new FacilityServerValidator().Validate(tuple.Item2);
                         });
            }
            catch (C2M2Exception e)
            {
                new AttendanceAssertion<Attendance>().Assert(new Attendance(e));
            }

            return tuple;
        }

        public async Task<IEnumerable<Install>> GetFacilitiesAsync(Account account)
        {
            // Starts as an empty list, so callers get an empty sequence instead of null when the
            // lookup fails and the assertion lets it through.
            IEnumerable<Install> facilities = new List<Install>();

            try
            {
                await ExecuteAsync(async () =>
                {
                    facilities = await _facilityProvider.GetFacilitiesAsync(account);
                });
            }
            catch (C2M2Exception e)
            {
                new AttendanceAssertion<Attendance>().Assert(new Attendance(e));
            }
            
            return facilities;
        }

        public async Task<Install> GetDefaultFacilityAsync()
        {
            // The repository read runs on a started task and returns whatever is stored under the
            // key, possibly null.
            Install facility = await Task.Factory.StartNew(() => _facilityRepository.Get(DEFAULT_FACILITY_KEY));

            return facility;
        }

        public async Task SetDefault(Install facility)
        {
            await Task.Factory.StartNew(() =>
            {
                _facilityRepository.Save(facility, DEFAULT_FACILITY_KEY);
            });
        }

        public async Task MoveDefaultToFirst(List<Install> facilities)
        {
            // Null or empty lists are left untouched, and the stored default is not read.
            if (facilities == null || facilities.Count == 0)
                return;

            Install defaultFacility = await GetDefaultFacilityAsync();

            if (defaultFacility != null)
            {
                // Only the first facility whose Id equals the stored default's Id is moved.
                Install facility = facilities.FirstOrDefault(f => f.Id.Equals(defaultFacility.Id));

                if (facility != null)
                {
                    // For example, [A, B, C] with default B becomes [B, A, C]; if B is absent, the
                    // list is unchanged.
                    facilities.Remove(facility);
                    facilities.Insert(0, facility);
                }
            }
        }

        /// <summary>
        /// Metodo responsavel por obter as informações adicionais do cliente
        /// </summary>
        /// <param name="installNumber">Número da instalação do cliente.</param>
        /// <returns>Informações adicionais do cliente.</returns>
        public async Task<InstallExtraInformation> GetInstallAdditionalData(string installNumber)
        {
            // This empty object is what the caller gets when the lookup fails with a
            // C2M2Exception.
            var installAdditionalData = new InstallExtraInformation();
            // Unlike the other lookups, a C2M2Exception is swallowed here without any assertion.
            try
            {
                await ExecuteAsync(async () =>
                {
                    installAdditionalData = await _facilityProvider.GetInstallAdditionalData(installNumber);
                });
            }
            catch (C2M2Exception)
            {
            }
            return installAdditionalData;
        }
    }
}
