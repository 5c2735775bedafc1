/*
 * Synchronous field checks with no return value: document number and expediter,
 * temporary-connection date, damage cause, paid-bill date, and a required text field. Several take
 * a message or field name argument along with the value being checked.
 */
using Syteto.PocketAgency.Contract.Models;
using System;

namespace Syteto.PocketAgency.Contract.Managers
{
    public interface IValidationManager
    {
        void ValidateDocInfo(string docNumber, string docExpediter, string requiredMessage);
        void ValidateDateTemporaryConnection(DateTime selectedDate, TemporaryConnection temporaryConnection);
        void ValidatePossibleDamageCause(string possibleDamageCause);
        void ValidatePaidBillDate(DateTime? selectedDate, string requiredMessage);
        void ValidateRequiredTextField(string fieldText, string fieldName);
    }
}
