// Stand-in for the utility's customer records behind its server: customers, installs, bills,
// requests (attendances) with their protocols, loaded from data.json and kept in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Torbevan.C2M2.Data.Model;
using Torbevan.C2M2.Data.Model.Exceptions;

namespace Syteto.PocketAgency.Server
{
    public class Data
    {
        public DateTime ReferenceDate { get; set; }
        public List<Account> Accounts { get; set; }
        public Dictionary<string, InstallData> Installs { get; set; }
        public Dictionary<string, IdCard> IdCards { get; set; }
        public List<Record> History { get; set; }
        public int[] DueDays { get; set; }
        public float Tariff { get; set; }
        public MaintenanceCutOffFees Fees { get; set; }
        public Dictionary<string, List<AddressDetailed>> PostalCodes { get; set; }
        public List<string> AddressTypes { get; set; }
        public List<Equipment> Equipments { get; set; }
    }

    /// <summary>
    /// What the server keeps about an install beyond what the app is sent.
    /// </summary>
    public class InstallData
    {
        public int DueDay { get; set; }
        public DateTime? DueDayChanged { get; set; }
        public bool NightlyIrrigation { get; set; }
        public int LastReading { get; set; }
        public int LastNightlyReading { get; set; }
        public string BillEmail { get; set; }
        public Address DeliveryAddress { get; set; }
    }

    public class IdCard
    {
        public string Number { get; set; }
        public string Issuer { get; set; }
    }

    /// <summary>
    /// A request as the history keeps it, with whose it is.
    /// </summary>
    public class Record : Attendance
    {
        public string CustomerId { get; set; }
        public string InstallNumber { get; set; }
    }

    public record PushReceipt(int MessageId, string Msisdn);

    public class Store
    {
        private int _protocols;
        private int _bills;

        public Data Data { get; private set; }
        /// <summary>Validation codes by "customer/install".</summary>
        public Dictionary<string, string> Codes { get; } = new Dictionary<string, string>();
        /// <summary>Push registration ids by device identifier.</summary>
        public Dictionary<string, string> Push { get; } = new Dictionary<string, string>();
        /// <summary>Call-me requests, contact messages and push receipts, in arrival order.</summary>
        public List<object> Received { get; } = new List<object>();

        public Store()
        {
            Reset();
        }

        /// <summary>
        /// Reloads data.json and forgets everything received since.
        /// </summary>
        public void Reset()
        {
            var file = Path.Combine(Path.GetDirectoryName(typeof(Store).Assembly.Location), "data.json");
            Data = JsonConvert.DeserializeObject<Data>(File.ReadAllText(file));

            var today = DateTime.Today;
            var months = (today.Year - Data.ReferenceDate.Year) * 12 + today.Month - Data.ReferenceDate.Month;
            var days = (today - Data.ReferenceDate).Days;

            foreach (var account in Data.Accounts)
                foreach (var install in account.Installs)
                    foreach (var debt in install.Debts)
                    {
                        debt.CustomerId = account.CustomerId;
                        debt.InstallNumber = install.Id;
                        debt.Period = debt.Period.AddMonths(months);
                        debt.Validity = debt.Validity.AddMonths(months);
                        debt.PaymentDate = debt.PaymentDate?.AddMonths(months);
                    }

            foreach (var record in Data.History)
            {
                record.Date = record.Date.AddDays(days);
                record.Protocol = record.Date.ToString("yyyyMMdd") + record.Protocol.Substring(8);
                record.Deadline = record.Deadline?.AddDays(days);
            }

            _protocols = 0;
            _bills = 0;
            Codes.Clear();
            Push.Clear();
            Received.Clear();
        }

        /// <summary>
        /// The account with this customer number and CPF/CNPJ, compared by their digits.
        /// </summary>
        public Account Customer(string customerId, string cpfCnpj)
        {
            return Data.Accounts.FirstOrDefault(a => a.CustomerId == customerId && Plain(a.CpfCnpj) == Plain(cpfCnpj))
                ?? throw new C2M2Exception(C2M2ExceptionCode.PARTNER_NOT_FOUND);
        }

        public Account Customer(string customerId)
        {
            return Data.Accounts.FirstOrDefault(a => a.CustomerId == customerId)
                ?? throw new C2M2Exception(C2M2ExceptionCode.PARTNER_NOT_FOUND);
        }

        /// <summary>
        /// The install with this number and its owner; a customer number, when given, must be the
        /// owner's.
        /// </summary>
        public (Account, Install) Find(string installNumber, string customerId = null)
        {
            var account = Data.Accounts.FirstOrDefault(a => a.Installs.Any(i => i.Id == installNumber)
                && (string.IsNullOrEmpty(customerId) || a.CustomerId == customerId))
                ?? throw new C2M2Exception(C2M2ExceptionCode.INVALID_INSTALL_NUMBER);

            return (account, account.Installs.First(i => i.Id == installNumber));
        }

        public InstallData Extra(Install install)
        {
            return Data.Installs[install.Id];
        }

        public Debt Bill(Install install, string billId)
        {
            return install.Debts.FirstOrDefault(d => d.BillId == billId)
                ?? throw new C2M2Exception(C2M2ExceptionCode.BILL_NOT_FOUND);
        }

        /// <summary>
        /// Adds a new bill to the install with the next free bill number.
        /// </summary>
        public Debt AddBill(Install install, DateTime validity, int consumption, float value)
        {
            var bill = new Debt
            {
                BillId = (900000 + ++_bills).ToString(),
                CustomerId = Data.Accounts.First(a => a.Installs.Contains(install)).CustomerId,
                InstallNumber = install.Id,
                Period = DateTime.Today,
                Validity = validity,
                Consumption = consumption,
                Value = value
            };
            install.Debts = install.Debts.Append(bill).ToArray();

            return bill;
        }

        /// <summary>
        /// Opens a request with a new protocol (date and counter) and keeps it in the history.
        /// With inProgress given, a request of the same type still open for the install is
        /// refused with that code and the open request's protocol.
        /// </summary>
        public Record Register(Account account, Install install, string type, C2M2ExceptionCode inProgress = null, int? deadlineHours = null)
        {
            var now = DateTime.Now;

            if (inProgress != null)
            {
                var open = Data.History.LastOrDefault(r => r.InstallNumber == install.Id && r.Type == type && (r.Deadline == null || r.Deadline > now));

                if (open != null)
                    throw new C2M2Exception(inProgress, protocol: open.Protocol);
            }

            var record = new Record
            {
                CustomerId = account.CustomerId,
                InstallNumber = install?.Id,
                Protocol = now.ToString("yyyyMMdd") + (++_protocols).ToString("D6"),
                Type = type,
                Date = now,
                DeadlineHours = deadlineHours,
                Deadline = deadlineHours.HasValue ? now.AddHours(deadlineHours.Value) : (DateTime?)null
            };
            Data.History.Add(record);

            return record;
        }

        /// <summary>
        /// Letters and digits only, upper case: "318.462.075-17" gives "31846207517".
        /// </summary>
        public static string Plain(string value)
        {
            return new string((value ?? string.Empty).Where(char.IsLetterOrDigit).ToArray()).ToUpperInvariant();
        }

        /// <summary>
        /// The bill's payment slip line for utilities (segment 3, energy): 44 digits with their
        /// check digit, given in four blocks of eleven digits plus each block's check digit.
        /// </summary>
        public static string[] BarCode(Debt bill)
        {
            var code = "836" + ((long)Math.Round(bill.Value * 100)).ToString("D11") + "0099"
                + bill.Validity.ToString("yyyyMMdd") + bill.BillId.PadLeft(17, '0');
            code = code.Insert(3, Mod10(code).ToString());

            return Enumerable.Range(0, 4).Select(i => code.Substring(i * 11, 11)).Select(b => b + Mod10(b)).ToArray();
        }

        private static int Mod10(string digits)
        {
            int sum = 0, weight = 2;

            for (int i = digits.Length - 1; i >= 0; i--, weight = 3 - weight)
            {
                var product = (digits[i] - '0') * weight;
                sum += product / 10 + product % 10;
            }

            return (10 - sum % 10) % 10;
        }
    }
}
