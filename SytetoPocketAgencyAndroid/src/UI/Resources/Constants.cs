/*
 * Holds string constants, mostly keys whose value spells their own identifier, plus a few values
 * that are not keys, such as a market URI template and two result words. Because they are const,
 * their values are copied into each compiled caller. A changed value therefore only takes effect
 * in code compiled against it.
 */
using System;

namespace Syteto.PocketAgency.Android.UI.Resources
{
    public static class Constants
    {
        /// <summary>
        /// These two differ from their identifiers: Icon holds "ActionBarIcon" and Label holds
        /// "ActionBarTitle", so the key text must not be written from the identifier name.
        /// </summary>
        public const string Icon = "ActionBarIcon";
        public const string Label = "ActionBarTitle";
        public const string Attendance = "Attendance";
        public const string Calculation = "Calculation";
        public const string CoachMark = "CoachMark";
        public const string CpfCnpj = "CpfCnpj";
        public const string CustomerNumber = "CustomerNumber";
        public const string DebtDetails = "DebtDetails";        
        public const string ResultMessage = "ResultMessage";
        public const string Facility = "Facility";
        public const string InstallationNumber = "InstallationNumber";
        /// <summary>
        /// Plain and JSON-suffixed names such as Facility and FacilityJSON are distinct strings, so
        /// the two never share a key.
        /// </summary>
        public const string FacilityJSON = "FacilityJSON";
        public const string AccountJSON = "AccountJSON";
        public const string Protocol = "Protocol";
        public const string ProtocolLabel = "ProtocolLabel";
        public const string Exception = "Exception";
        public const string PhoneNumber = "PhoneNumber";
        public const string MobileNumber = "MobileNumber";
        public const string MeasureOne = "MeasureOne";
        public const string MeasureTwo = "MeasureTwo";
        public const string Message = "Message";
        public const string AttendanceFacilityNotice = "AttendanceFacilityNotice";
        public const string BillConsumption = "BillConsumption";
        public const string BillValue = "BillValue";
        public const string BillDueDate = "BillDueDate";
        public const string BillPaymentDate = "BillPaymentDate";
        public const string BillPeriod = "BillPeriod";
        public const string BillJSON = "BillJSON";
        public const string DueDateDaySelected = "DueDateDaySelected";
        public const string DueDateDayCurrent = "DueDateDayCurrent";
        public const string AttendanceImageVisible = "AttendanceImageVisible";
        public const string MessageValue = "MessageValue";
        public const string GeographicReference = "GeographicReference";
        public const string HistoryListJSON = "HistoryListJSON";
        public const string InstallType = "InstallType";
        public const string InstallClass = "InstallClass";
        public const string ExtraInfo = "ExtraInfo";
        public const string AttendanceJSON = "AttendanceJSON";
        public const string CustomerEmail = "CustomerEmail";
        public const string BillByEmailAttendanceJSON = "BillByEmailAttendanceJSON";
        public const string BarCode = "BarCode";
        public const string DownloadBill = "DownloadBill";
        public const string BaseMarketUri = "market://details?id={0}";
        public const string ScheduledCutOffValue = "ScheduledCutOffValue";
        public const string ScheduledReconnectionValue = "ScheduledReconnectionValue";
        public const string ScheduledCutOffDateJSON = "ScheduledCutOffDateJSON";
        public const string ScheduledReconnectionDateJSON = "ScheduledReconnectionDateJSON";
        public const string ScheduledCutOffDate = "ScheduledCutOffDate";
        public const string ScheduledReconnectionDate = "ScheduledReconnectionDate";
        /// <summary>
        /// The value ends with a space, unlike its identifier, so any code matching this key must
        /// use the constant rather than the literal "EquipmentBrand".
        /// </summary>
        public const string EquipmentBrand = "EquipmentBrand ";
        public const string EquipmentJSON = "EquipmentJSON";
        public const string EquipmentModel = "EquipmentModel";
        public const string EquipmentUsageTime = "EquipmentUsageTime";
        public const string OccurrenceDateTime = "OccurrenceDateTime";
        public const string EquipmentWasRepaired = "EquipmentWasRepaired";
        public const string IdCardNumber = "IdCardNumber";
        public const string IdCardExpediter = "IdCardExpediter";
        /// <summary>
        /// Identifier and value share the same spelling, including "Attdendance" and the mixed-case
        /// "Json" suffix, so a lookup written with the "JSON" spelling used elsewhere here will not
        /// match.
        /// </summary>
        public const string ContractCancellingAttdendanceJson = "ContractCancellingAttdendanceJson";
        public const string AttendanceImage = "AttendanceImage";
        public const string AttendanceType = "AttendanceType";
        public const string NewAddress = "NewAddress";
        public const string AddressString = "AddressString";
        public const string DisconnectorCapacity = "DisconnectorCapacity";
        public const string EquipmentsListString = "EquipmentsListString";
        public const string TemporaryConnection = "TemporaryConnection";
        public const string ReferencePoint = "ReferencePoint";
        /// <summary>
        /// Unlike the names above, these two hold result words, "OK" and "Erro", not their
        /// identifiers.
        /// </summary>
        public const string PaymentResultOk = "OK";
        public const string PaymentResultError = "Erro";
        public const string PaymentTemporaryInstallInfo = "PaymentTemporaryInstallInfo";
        public const string PaymentTemporary = "PaymentTemporary";
    }
}
