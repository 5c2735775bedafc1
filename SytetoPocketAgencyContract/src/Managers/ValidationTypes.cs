/*
 * Holds one string key per kind of validation failure as a public static field, reached through
 * the type name. Instances of the class therefore carry no state of their own.
 */
namespace Syteto.PocketAgency.Contract.Managers
{
    public class ValidationTypes
    {
        public ValidationTypes() { } 

        public static string ID_CARD_NUMBER_EXEPTION = "IdCardNumber";
        public static string ID_CARD_EXPEDITER_EXEPTION = "IdCardExpediter";
        public static string THREE_PHASE_DATE_EXEPTION = "threePhaseErrorDate";
        public static string TEMPORARY_CONNECTION_DATE_EXEPTION = "temporaryConnection";
        public static string POSSIBLE_DAMAGE_CAUSE_EXEPTION = "PossibleDamageCauseEmpty";
        public static string NOTIFY_PAIDBILL_INVALID_DATE_EXEPTION = "DateInvalid";
        public static string NOTIFY_PAIDBILL_EMPTY_DATE_EXEPTION = "PaidDateEmpty";
    }
}
