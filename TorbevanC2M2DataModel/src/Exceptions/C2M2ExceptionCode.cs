/*
 * Turns a fixed table of numbered error descriptions into small read-only code objects, reachable
 * only through named static properties. Each property passes its number to Create, which looks it
 * up in the shared static dictionary and copies the number and its text onto a fresh object.
 * Nothing here changes the dictionary after its initializer runs, so the set of codes and their
 * texts stays fixed for the life of the program.
 */
using System;
using System.Collections.Generic;

namespace Torbevan.C2M2.Data.Model.Exceptions
{
    /// <summary>
    /// Error codes 1 to 25 and 100 to 105; 21 is not defined. Every static property below returns a
    /// new instance on each read.
    /// </summary>
    public class C2M2ExceptionCode
    {
        /// <summary>
        /// The descriptions are the text clients receive. Changing one changes every response that
        /// uses that code.
        /// </summary>
        static readonly Dictionary<int, string> _codeDescriptions = new Dictionary<int, string>
        {
            {1, "Pendent install" },
            {2, "Invalid Install Number" },
            {3, "No contract" },
            {4, "Invalid Partner Number" },
            {5, "Different from BT" },
            {6, "Billing is global"},
            {7, "Theres no debt" },
            {8, "Incompatible Consumption" },
            {9, "Service In Progress"},
            {10, "There are pending debts" },
            {11, "An error occurred when dispatching message to recipients" },
            {12, "An error occurred when conecting to SMTP server" },
            {13, "Invalid argument" },
            {14, "Bill not found" },
            {15, "Night tariff" },
            {16, "Lacks Meter Installed" },
            {17, "Scheduled Maintenance" },
			{18, "Partner not found" },
			{19, "DueDate was already changed" },
			{20, "There is no e-mail registered" },
            {22, "Invalid date" },
            {23, "Overdue bill" },
            {24, "Bill already notified" },
            {25, "Period is less than minimum business days" },
            {100, "ServiceType invalid" },
            {101, "Outdated client" },
            {102, "Reading already invoiced" },
            {103, "Invalid CPF or CNPJ" },
            {104, "Reading invalid parameters" },
            {105, "Cut off for repair was already requested" }
        };

        /// <summary>
        /// Private, so only the properties below can build codes. A number missing from the table
        /// throws ArgumentException.
        /// </summary>
        private static C2M2ExceptionCode Create(int code)
        {
            // For example, Create(21) fails this check and reaches the throw, while Create(22)
            // returns an object with Code 22 and "Invalid date".
            if (_codeDescriptions.ContainsKey(code))
            {
                // The object initializer can set Code and CodeDescription because their private
                // setters are reachable inside the class. Outside code could still call the
                // implicit public constructor, but would get Code 0 and a null description, since
                // only this class can set them.
                return new C2M2ExceptionCode
                {
                    Code = code,
                    CodeDescription = _codeDescriptions[code]
                };
            }
            throw new ArgumentException("Código não existente");
        }

        /// <summary>
        /// Private setters keep a code fixed once it is built, so a caller holding an instance
        /// cannot alter its number or text.
        /// </summary>
        public int Code { get; private set; }
        public string CodeDescription { get; private set; }

        /// <summary>
        /// Because every read creates a new object, two reads of PENDENT_INSTALL are different
        /// references. Compare Code values rather than the objects, as the class defines no
        /// equality of its own.
        /// </summary>
        public static C2M2ExceptionCode PENDENT_INSTALL => Create(1);
        public static C2M2ExceptionCode INVALID_INSTALL_NUMBER => Create(2);
        public static C2M2ExceptionCode NO_CONTRACT => Create(3);
        public static C2M2ExceptionCode INVALID_PARTNER_NUMBER => Create(4);
        public static C2M2ExceptionCode DIFFERENT_FROM_BT => Create(5);
        public static C2M2ExceptionCode BILLING_IS_GLOBAL => Create(6);
        public static C2M2ExceptionCode THERES_NO_DEBT => Create(7);
        public static C2M2ExceptionCode INCOMPATIBLE_CONSUMPTION => Create(8);
        public static C2M2ExceptionCode SERVICE_IN_PROGRESS => Create(9); 
        public static C2M2ExceptionCode THERE_ARE_PENDING_DEBTS => Create(10);
        public static C2M2ExceptionCode SMTP_FAILED_RECIPIENT => Create(11);
        public static C2M2ExceptionCode SMTP_EXCEPTION => Create(12);
        public static C2M2ExceptionCode INVALID_ARGUMENT => Create(13);
        public static C2M2ExceptionCode BILL_NOT_FOUND => Create(14);
        public static C2M2ExceptionCode NIGHT_TARIFF => Create(15);
        public static C2M2ExceptionCode LACKS_METER_INSTALLED => Create(16);
        public static C2M2ExceptionCode SCHEDULED_MAINTENANCE => Create(17);
        public static C2M2ExceptionCode PARTNER_NOT_FOUND => Create(18);
        public static C2M2ExceptionCode DUEDATE_ALREADY_CHANGED => Create(19);
        public static C2M2ExceptionCode NO_EMAIL_REGISTERED => Create(20);
        public static C2M2ExceptionCode INVALID_DATE => Create(22);
        public static C2M2ExceptionCode OVERDUE_BILL => Create(23);
        public static C2M2ExceptionCode BILL_ALREADY_NOTIFIED => Create(24);
        /// <summary>
        /// Maps to code 25, whose description is about minimum business days.
        /// </summary>
        public static C2M2ExceptionCode TOO_EARLY_DATE => Create(25);
        /// <summary>
        /// The 100-series properties follow the same pattern. If a number were removed from the
        /// table, its property would throw ArgumentException only when it is read, not when the
        /// class loads.
        /// </summary>
        public static C2M2ExceptionCode SERVICE_TYPE_INVALID => Create(100);
        public static C2M2ExceptionCode OUTDATED_CLIENT => Create(101);
        public static C2M2ExceptionCode READING_ALREADY_INVOICED => Create(102);
        public static C2M2ExceptionCode INVALID_CPF_OR_CNPJ => Create(103);
        public static C2M2ExceptionCode READING_INVALID_PARAMETERS => Create(104);
        public static C2M2ExceptionCode CUT_OFF_FOR_REPAIR_ALREADY_REQUESTED => Create(105);
    }
}
