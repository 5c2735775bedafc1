/*
 * Checks user input for documents, temporary-connection dates, damage causes, paid-bill dates and
 * required text. Most failures are ArgumentExceptions whose parameter names carry keys from
 * ValidationTypes. Most methods gather failures into an AggregateException, while the
 * temporary-connection check throws a plain ArgumentException at the first failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syteto.PocketAgency.Contract.Managers;

namespace Syteto.PocketAgency.Core.Managers
{
    public class ValidationManager : IValidationManager
    {
        /// <summary>
        /// Compared against InstallType without regard to case, to choose the stricter five-day
        /// rule.
        /// </summary>
        public const string threePhase = "trifásico";
        
        public void ValidateDocInfo(string DocNumber, string DocExpediter, string requiredMessage)
        {
            // Both fields are checked so that one call can report both. The list is then reversed,
            // so when both are blank the expediter exception comes first.
            IList<Exception> exceptions = new List<Exception>();
            if (string.IsNullOrWhiteSpace(DocNumber))
                exceptions.Add(new ArgumentException(requiredMessage, ValidationTypes.ID_CARD_NUMBER_EXEPTION));

            if (string.IsNullOrWhiteSpace(DocExpediter))
                exceptions.Add(new ArgumentException(requiredMessage, ValidationTypes.ID_CARD_EXPEDITER_EXEPTION));

            if (exceptions.Count > 0)
                throw new AggregateException(exceptions.Reverse());
        }

        public void ValidateDateTemporaryConnection(DateTime selectedDate, Contract.Models.TemporaryConnection temporaryConnection)
        {
            IList<Exception> exceptions = new List<Exception>();
            // InstallType must be non-null here. Example: with today a Monday, a Thursday date
            // fails for a three-phase install, since it is before Saturday, with
            // THREE_PHASE_DATE_EXEPTION. It passes for other types, since the general rule only
            // needs Wednesday or later.
            if (temporaryConnection.InstallType.Equals(threePhase, StringComparison.CurrentCultureIgnoreCase))
            {
                if (selectedDate.Date < DateTime.Now.AddDays(5).Date)
                    throw new ArgumentException("Invalid date", ValidationTypes.THREE_PHASE_DATE_EXEPTION);
                
            }
            if (selectedDate.Date < DateTime.Now.AddDays(2).Date)
                throw new ArgumentException("Invalid date", ValidationTypes.TEMPORARY_CONNECTION_DATE_EXEPTION);


        }

        public void ValidatePossibleDamageCause(string possibleDamageCause)
        {
            IList<Exception> exceptions = new List<Exception>();

            if (string.IsNullOrWhiteSpace(possibleDamageCause))
                exceptions.Add(new ArgumentException("PossibleDamageCauseEmpty", ValidationTypes.POSSIBLE_DAMAGE_CAUSE_EXEPTION));

            if (exceptions.Count > 0)
                throw new AggregateException(exceptions);
        }

        public void ValidatePaidBillDate(DateTime? selectedDate, string requiredMessage)
        {
            IList<Exception> exceptions = new List<Exception>();

            // At most one exception is raised. Null reports empty; otherwise a date after now
            // reports invalid, and the current moment itself passes.
            if (selectedDate == null)
                exceptions.Add(new ArgumentException("PaidDateEmpty", ValidationTypes.NOTIFY_PAIDBILL_EMPTY_DATE_EXEPTION));
            else if (selectedDate.Value > DateTime.Now)
                exceptions.Add(new ArgumentException("DateInvalid", ValidationTypes.NOTIFY_PAIDBILL_INVALID_DATE_EXEPTION));

            if (exceptions.Count > 0)
                throw new AggregateException(exceptions);
        }

        public void ValidateRequiredTextField(string fieldText, string fieldName)
        {
            IList<Exception> exceptions = new List<Exception>();
            // Unlike the other checks, whitespace-only text passes, because only null and empty
            // are tested. The field name becomes the exception message.
            if (string.IsNullOrEmpty(fieldText))
                exceptions.Add(new ArgumentException(fieldName));

            if (exceptions.Count > 0)
                throw new AggregateException(exceptions);
        }
    }
}
