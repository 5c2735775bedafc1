/*
 * Collects every problem with an account's identifier and an installation number, then throws them
 * together as one AggregateException so that callers see all bad fields at once. The installation
 * check runs whatever the identifiers hold.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syteto.PocketAgency.Contract.Models;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Core.Validators
{
    public class AccountAndInstallFieldValidator
    {
        /// <summary>
        /// Either CpfCnpj or CustomerId may identify the account; each is checked only when the
        /// other is null or empty.
        /// </summary>
        public void Validate(Account account, Install facility)
        {
            if (account == null)
                throw new ArgumentNullException();

            IList<Exception> exceptions = new List<Exception>();

            // When both identifiers are empty, both CustomerNumberEmpty and CpfCnpjEmpty are
            // added. For example, an empty CpfCnpj with an invalid CustomerId adds only
            // CustomerNumber, because the second block is skipped.
            if (string.IsNullOrEmpty(account.CpfCnpj))
            {
                if (string.IsNullOrEmpty(account.CustomerId))
                {
                    exceptions.Add(new ArgumentException("Argument is invalid.", "CustomerNumberEmpty"));
                }
                else if (CustomerNumber.IsNullOrInvalid(account.CustomerId))
                {
                    exceptions.Add(new ArgumentException("Argument is invalid.", "CustomerNumber"));
                }
            }

            if (string.IsNullOrEmpty(account.CustomerId))
            {
                if (string.IsNullOrEmpty(account.CpfCnpj))
                {
                    exceptions.Add(new ArgumentException("Argument is invalid.", "CpfCnpjEmpty"));
                }
                else if (CpfCnpj.IsNullOrInvalid(account.CpfCnpj))
                {
                    exceptions.Add(new ArgumentException("Argument is invalid.", "CpfCnpj"));
                }
            }

            // A null Id becomes an empty string so that the empty check reports
            // InstallationNumberEmpty; facility itself is read without a null check, so it must
            // not be null.
            var installationNumber = new InstallationNumber(facility.Id ?? string.Empty);

            if (InstallationNumber.IsNullOrEmpty(installationNumber))
            {
                exceptions.Add(new ArgumentException("Argument is invalid.", "InstallationNumberEmpty"));
            }
            else if (InstallationNumber.IsNullOrInvalid(installationNumber))
            {
                exceptions.Add(new ArgumentException("Argument is invalid.", "InstallationNumber"));
            }

            // Enumerable.Reverse puts the last error found first. For example, both identifiers
            // empty and no installation give InstallationNumberEmpty, CpfCnpjEmpty,
            // CustomerNumberEmpty.
            if (exceptions.Any())
                throw new AggregateException(exceptions.Reverse());
        }
    }
}
