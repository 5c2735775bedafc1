// Stand-in for the utility's server that the app's HTTP providers (004) call under
// /Syteto.PocketAgency.Services/index.php/hccommands, and for the maps autocomplete service at
// the root. It works on the small data set of data.json (see Store.cs). It listens on
// http://localhost:{Port}; Port comes from "--Port 8080" or the Port environment variable, 80 if unset.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Syteto.PocketAgency.Contract.Models;
using Torbevan.C2M2.Data.Model;
using Torbevan.C2M2.Data.Model.Exceptions;

namespace Syteto.PocketAgency.Server
{
    public static class ServerHost
    {
        public const string BasePath = "/Syteto.PocketAgency.Services/index.php/hccommands";

        public static void Main(string[] args)
        {
            Create(args).Run();
        }

        public static WebApplication Create(params string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.WebHost.UseUrls("http://localhost:" + (builder.Configuration["Port"] ?? "80"));
            builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
            builder.Services.AddSingleton<Store>();

            var app = builder.Build();
            var store = app.Services.GetRequiredService<Store>();
            var log = app.Logger;
            var gate = new SemaphoreSlim(1);

            app.Use(async (context, next) =>
            {
                // "…/Installs/7000000101/" and "…/GetAttendanceHistory/7000000101//" (a null id)
                // match their routes without the empty segments. The bare query item that signs a
                // request is not read.
                context.Request.Path = Regex.Replace(context.Request.Path.Value, "/{2,}", "/").TrimEnd('/');
                await gate.WaitAsync();
                try
                {
                    await next(context);
                }
                catch (C2M2Exception e)
                {
                    // A refusal is a 400 whose body the providers read back as the C2M2Exception.
                    context.Response.StatusCode = StatusCodes.Status400BadRequest;
                    context.Response.ContentType = "application/json";
                    await context.Response.WriteAsync(JsonConvert.SerializeObject(new { e.Protocol, e.Code, e.CodeDescription }));
                }
                finally
                {
                    gate.Release();
                }
            });
            app.UseRouting();

            var api = app.MapGroup(BasePath);

            // Account and installs
            api.MapGet("account/{customerId}/{**cpfCnpj}", (string customerId, string cpfCnpj) => Json(store.Customer(customerId, cpfCnpj)));
            api.MapPut("account", async (HttpRequest request) =>
            {
                var sent = await Body<Account>(request);
                var account = store.Customer(sent.CustomerId, sent.CpfCnpj);
                account.MobileNumber = sent.MobileNumber;
                account.PhoneNumber = sent.PhoneNumber;
                account.Email = sent.Email;
                account.DeviceIdentifier = sent.DeviceIdentifier;
                account.AppVersion = sent.AppVersion;
                account.OperatingSystem = sent.OperatingSystem;
                account.OSVersion = sent.OSVersion;
                account.GcmRegistrationId = sent.GcmRegistrationId;
                return Json(account);
            });
            // {customer} is the customer number or the CPF/CNPJ; the second segment (CPF/CNPJ or
            // device identifier) is not needed to find the customer.
            api.MapGet("Treatment/Installs/{customer}/{other?}", (string customer) =>
                Json(store.Data.Accounts.FirstOrDefault(a => a.CustomerId == customer || Store.Plain(a.CpfCnpj) == Store.Plain(customer))
                    ?? throw new C2M2Exception(C2M2ExceptionCode.INVALID_PARTNER_NUMBER)));
            api.MapGet("Treatment/Install/{installNumber}/AdditionalInfo", (string installNumber) =>
            {
                var (account, install) = store.Find(installNumber);
                return Json(new InstallExtraInformation { NightlyIrrigation = store.Extra(install).NightlyIrrigation });
            });

            // Addresses
            api.MapGet("Api/Address/Type", () => Json(store.Data.AddressTypes));
            api.MapGet("Api/Address/{postalCode}", (string postalCode) =>
                Json(store.Data.PostalCodes.Where(p => Store.Plain(p.Key) == Store.Plain(postalCode)).SelectMany(p => p.Value).ToList()));
            app.MapGet("/maps/api/place/autocomplete/json", (string input) =>
            {
                // Streets whose text holds every word typed, numbers aside, ignoring case and accents.
                var words = Fold(input).Split(' ', ',', '-').Where(w => w.Length > 0 && !w.All(char.IsDigit)).ToArray();
                var found = store.Data.PostalCodes.Values.SelectMany(v => v)
                    .Select(a => $"{a.Street}, {a.Neighborhood}, {a.City} - {a.State}, Brasil").Distinct()
                    .Where(d => words.All(w => Fold(d).Contains(w)))
                    .Select(d => new GoogleAddress { AddressString = d }).ToList();
                return Json(new GoogleAddressCollection { Data = found });
            });

            // Service history and protocols
            api.MapGet("api/account/GetAttendanceHistory/{customerId}/{deviceId?}", (string customerId) =>
            {
                var attendances = store.Data.History.Where(r => r.CustomerId == customerId).OrderByDescending(r => r.Date).ToArray();
                // The query itself gets a protocol, which the history screen shows.
                return Json(Fill(new AttendanceHistory { Attendances = attendances }, store.Register(store.Customer(customerId), null, "Consulta de histórico")));
            });
            api.MapGet("api/Account/GenerateProtocolByType/{customerId}/{type}", (string customerId, string type) =>
                Json(new AttendanceHistory { Attendance = store.Register(store.Customer(customerId), null, type == "CONTRACT_CANCELLATION" ? ContractCancellation : type) }));
            api.MapGet("api/Account/ValidateDate/{date}/{installNumber}", (string date, string installNumber) =>
            {
                store.Find(installNumber);
                var day = DateTime.ParseExact(date, "dd-MM-yyyy", CultureInfo.InvariantCulture);
                return Json(day > DateTime.Today && day.DayOfWeek != DayOfWeek.Saturday && day.DayOfWeek != DayOfWeek.Sunday);
            });
            api.MapPost("api/Account/SendMessage/{updateInfo}/{sendCC}", async (HttpRequest request) =>
            {
                var contact = await Body<Contact>(request);
                store.Received.Add(contact);
                log.LogInformation("Fale conosco de {Email} ({Mobile}): {Subject} - {Body}", contact.Email, contact.MobilePhone, contact.Subject, contact.Body);
                return Results.Ok();
            });

            // Debts and bills
            api.MapGet("debt/updateddebt", (string facilityCode, string customerId, string protocolCreation) =>
            {
                var (account, install) = store.Find(facilityCode, customerId);
                var debts = new DebtAttendance { Date = DateTime.Now, Debts = install.Debts.Where(d => d.PaymentDate == null).OrderBy(d => d.Validity).ToArray() };
                return Json(protocolCreation == "1" ? Fill(debts, store.Register(account, install, "Débitos")) : debts);
            });
            api.MapGet("debt/ddadebt", (string clientNumber, string facilityCode) =>
            {
                var (account, install) = store.Find(facilityCode, clientNumber);
                return Json(Fill(new DebtAttendance { Date = DateTime.Now, Debts = install.Debts.OrderByDescending(d => d.Period).ToArray() },
                    store.Register(account, install, "Histórico de faturas")));
            });
            api.MapGet("duplicate/{billId}", (string billId, string clientNumber) =>
            {
                // clientNumber is the customer number, as in debt/ddadebt.
                var account = store.Customer(clientNumber);
                var install = account.Installs.FirstOrDefault(i => i.Debts.Any(d => d.BillId == billId))
                    ?? throw new C2M2Exception(C2M2ExceptionCode.BILL_NOT_FOUND);
                var bill = store.Bill(install, billId);
                return Json(Fill(new DuplicateBill { BarCode = Store.BarCode(bill), DownloadUrl = "Download/Bill/" + bill.BillId },
                    store.Register(account, install, "Segunda via de fatura")));
            });
            api.MapPost("debt/interbank/client/{customerId}/facility/{installNumber}", async (string customerId, string installNumber, HttpRequest request) =>
            {
                var notice = await Body<NotifyPaidRequest>(request);
                var (account, install) = store.Find(installNumber, customerId);
                var bill = store.Bill(install, notice.IdDebit);
                if (bill.PaymentDate != null)
                    throw new C2M2Exception(C2M2ExceptionCode.BILL_ALREADY_NOTIFIED);
                if (notice.PaidDate.Date > DateTime.Today)
                    throw new C2M2Exception(C2M2ExceptionCode.INVALID_DATE);
                bill.PaymentDate = notice.PaidDate;
                return Json(store.Register(account, install, "Informe de pagamento"));
            });
            api.MapGet("acquittance/client/{customerId}/facility/{installNumber}", (string customerId, string installNumber) =>
            {
                var (account, install) = store.Find(installNumber, customerId);
                return Json(Fill(new DownloadAttendance { DownloadUrl = "Download/Acquittance/" + install.Id },
                    store.Register(account, install, "Declaração anual de quitação")));
            });
            api.MapGet("Download/Bill/{billId}", (string billId) =>
            {
                var (account, install) = store.Find(store.Data.Accounts.SelectMany(a => a.Installs)
                    .FirstOrDefault(i => i.Debts.Any(d => d.BillId == billId))?.Id);
                var bill = store.Bill(install, billId);
                return Results.File(Pdf.Create(new[]
                {
                    "Fatura de energia elétrica",
                    $"Cliente: {account.FirstName} {account.LastName} - {account.CustomerId}",
                    $"Instalação: {install.Id} - {install.Address}",
                    $"Referência: {bill.Period:MM/yyyy}    Vencimento: {bill.Validity:dd/MM/yyyy}",
                    $"Consumo: {bill.Consumption} kWh    Valor: {Money(bill.Value)}",
                    bill.PaymentDate.HasValue ? $"Paga em {bill.PaymentDate:dd/MM/yyyy}" : "Em aberto",
                    string.Join(" ", Store.BarCode(bill))
                }), "application/pdf", $"fatura_{bill.BillId}.pdf");
            });
            api.MapGet("Download/Acquittance/{installNumber}", (string installNumber) =>
            {
                var (account, install) = store.Find(installNumber);
                return Results.File(Pdf.Create(new[]
                {
                    "Declaração anual de quitação de débitos",
                    $"Cliente: {account.FirstName} {account.LastName} - {account.CustomerId}",
                    $"Instalação: {install.Id} - {install.Address}",
                    "Faturas quitadas:"
                }.Concat(install.Debts.Where(d => d.PaymentDate.HasValue)
                    .Select(d => $"{d.Period:MM/yyyy}    {Money(d.Value)}    paga em {d.PaymentDate:dd/MM/yyyy}"))), "application/pdf", $"quitacao_{install.Id}.pdf");
            });
            api.MapPost("Api/Bradesco/BarcodeEncrypted", async (HttpRequest request) =>
            {
                // Stands for the bank's cipher of the bar code it is given.
                var barcode = (await Body<BradescoCryptRequest>(request)).Barcode;
                using var aes = Aes.Create();
                aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes("banco"));
                return Json(Convert.ToHexString(aes.EncryptCbc(Encoding.UTF8.GetBytes(barcode), new byte[16])));
            });

            // Contract
            api.MapGet("Contract/DueDate/{customerId}/{installNumber}", (string customerId, string installNumber) =>
            {
                var (account, install) = store.Find(installNumber, customerId);
                return Json(new DueDateChangeAttendance { DueDateDays = DueDays(store, install) });
            });
            api.MapPut("Contract/DueDate", async (HttpRequest request) =>
            {
                var change = await Body<DueDateChangeRequest>(request);
                var (account, install) = store.Find(change.InstallNumber, change.CustomerId);
                var extra = store.Extra(install);
                if (extra.DueDayChanged > DateTime.Now.AddMonths(-12))
                    throw new C2M2Exception(C2M2ExceptionCode.DUEDATE_ALREADY_CHANGED);
                if (!store.Data.DueDays.Contains(change.NewDueDateDay))
                    throw new C2M2Exception(C2M2ExceptionCode.INVALID_DATE);
                extra.DueDay = change.NewDueDateDay;
                extra.DueDayChanged = DateTime.Now;
                return Json(Fill(new DueDateChangeAttendance { DueDateDays = DueDays(store, install) },
                    store.Register(account, install, "Alteração de vencimento")));
            });
            api.MapGet("Contract/BillByEmail/{customerId}/{installNumber}", (string customerId, string installNumber) =>
            {
                var (account, install) = store.Find(installNumber, customerId);
                var email = store.Extra(install).BillEmail ?? account.Email;
                if (string.IsNullOrEmpty(email))
                    throw new C2M2Exception(C2M2ExceptionCode.NO_EMAIL_REGISTERED);
                return Json(new BillByEmailAttendance { Email = email, BillByEmailStatus = install.BillByEmailStatus });
            });
            api.MapPost("Contract/ValidationCode", async (HttpRequest request) =>
            {
                var sent = await Body<SendValidationCodeRequest>(request);
                var (account, install) = store.Find(sent.Install?.Id, sent.CustomerId);
                var code = Random.Shared.Next(1000000).ToString("D6");
                store.Codes[account.CustomerId + "/" + install.Id] = code;
                // Stands for the SMS that carries the code to the customer.
                log.LogInformation("SMS para {Mobile}: seu código de validação da fatura por e-mail ({Email}) é {Code}.", account.MobileNumber, sent.EMail, code);
                return Results.Ok();
            });
            api.MapPut("Contract/BillByEmail", async (HttpRequest request) =>
            {
                var change = await Body<BillByEmailRequest>(request);
                var (account, install) = store.Find(change.InstallNumber, change.Account?.CustomerId);
                var key = account.CustomerId + "/" + install.Id;
                if (!store.Codes.TryGetValue(key, out var code) || code != change.BillByMailConfirmationCode)
                    throw new C2M2Exception { Code = 412, CodeDescription = "Invalid confirmation code" };
                store.Codes.Remove(key);
                install.BillByEmailStatus = change.BillByMailStatus;
                store.Extra(install).BillEmail = change.EmailAddress;
                return Json(Fill(new BillByEmailAttendance { Email = change.EmailAddress, BillByEmailStatus = change.BillByMailStatus },
                    store.Register(account, install, "Fatura por e-mail")));
            });
            api.MapGet("Contract/IdCard/{customerId}/{installNumber}/{number}/{**issuer}", (string customerId, string installNumber, string number, string issuer) =>
            {
                store.Find(installNumber, customerId);
                // A "/" typed in a field comes escaped, as %2F, which the route leaves as it is.
                return Json(store.Data.IdCards.TryGetValue(customerId, out var card)
                    && Store.Plain(card.Number) == Store.Plain(Uri.UnescapeDataString(number)) && Store.Plain(card.Issuer) == Store.Plain(Uri.UnescapeDataString(issuer)));
            });
            api.MapPost("Contract/Cancellation", async (HttpRequest request) =>
            {
                var cancel = await Body<ContractCancellationRequest>(request);
                var (account, install) = store.Find(cancel.InstallNumber, cancel.CustomerId);
                var extra = store.Extra(install);
                var reading = Reading(cancel.ReadingNumber, extra.LastReading);
                var record = store.Register(account, install, ContractCancellation, C2M2ExceptionCode.SERVICE_IN_PROGRESS);
                // The final bill charges what was used since the last reading.
                var bill = store.AddBill(install, DateTime.Today.AddDays(10), reading - extra.LastReading,
                    (float)Math.Round((reading - extra.LastReading) * store.Data.Tariff, 2));
                extra.LastReading = reading;
                install.DateEndContract = DateTime.Today;
                return Json(Fill(new ContractCancellationAttendance
                {
                    Value = bill.Value,
                    DueDate = bill.Validity,
                    DuplicateBill = Fill(new DuplicateBill { BarCode = Store.BarCode(bill), DownloadUrl = "Download/Bill/" + bill.BillId }, record)
                }, record));
            });
            api.MapGet("Contract/DeliveryAddress/{customerId}/{installNumber}", (string customerId, string installNumber) =>
            {
                var (account, install) = store.Find(installNumber, customerId);
                return Json(new CurrentAddressAttendance { DeliveryAddress = (store.Extra(install).DeliveryAddress ?? install.Address).ToString() });
            });
            api.MapPut("Contract/DeliveryAddress", async (HttpRequest request) =>
            {
                var change = await Body<ChangeDeliveryAddressByMailRequest>(request);
                var (account, install) = store.Find(change.InstallNumber, change.Account?.CustomerId);
                store.Extra(install).DeliveryAddress = change.Address;
                return Json(store.Register(account, install, "Alteração de endereço de entrega"));
            });

            // Maintenance
            api.MapPost("DisconnectorReplacement", async (HttpRequest request) =>
            {
                var sent = await Body<DisconnectorReplacementRequest>(request);
                var (account, install) = store.Find(sent.InstallNumber, sent.CustomerId);
                return Json(Fill(new DisconnectorReplacementAttendance(),
                    store.Register(account, install, "Troca de disjuntor", C2M2ExceptionCode.SERVICE_IN_PROGRESS, install.IsRural ? 8 : 4)));
            });
            api.MapGet("MaintenanceCutOff/{customerId}/{installNumber}", (string customerId, string installNumber) =>
            {
                store.Find(installNumber, customerId);
                return Json(new MaintenanceCutOffAttendance { CutOffFee = store.Data.Fees.CutOffFee, ReconnectFee = store.Data.Fees.ReconnectFee });
            });
            api.MapPost("MaintenanceCutOff", async (HttpRequest request) =>
            {
                var sent = await Body<MaintenanceCufOffRequest>(request);
                var (account, install) = store.Find(sent.InstallNumber, sent.CustomerId);
                if (sent.ReconnectDate <= sent.CutOffDate)
                    throw new C2M2Exception(C2M2ExceptionCode.INVALID_DATE);
                return Json(store.Register(account, install, "Desligamento para manutenção", C2M2ExceptionCode.CUT_OFF_FOR_REPAIR_ALREADY_REQUESTED));
            });
            api.MapGet("DamageReimbursement", () => Json(store.Data.Equipments));
            api.MapPost("DamageReimbursement", async (HttpRequest request) =>
            {
                var sent = await Body<DamageReimbursementRequest>(request);
                var (account, install) = store.Find(sent.InstallNumber, sent.CustomerId);
                if (sent.OccurrenceDateTime > DateTime.Now)
                    throw new C2M2Exception(C2M2ExceptionCode.INVALID_DATE);
                return Json(store.Register(account, install, "Ressarcimento de danos"));
            });
            api.MapPost("ChangeLocation", async (HttpRequest request) =>
            {
                var sent = await Body<ChangeLocationRequest>(request);
                var (account, install) = store.Find(sent.InstallNumber, sent.CustomerId);
                return Json(store.Register(account, install, "Mudança de local", C2M2ExceptionCode.SERVICE_IN_PROGRESS, 30 * 24));
            });
            api.MapPost("TemporaryConnection", async (HttpRequest request) =>
            {
                var sent = await Body<TemporaryConnectionRequest>(request);
                var (account, install) = store.Find(sent.InstallNumber, sent.AccountData?.CustomerId);
                if (sent.EndDate < sent.StarDate)
                    throw new C2M2Exception(C2M2ExceptionCode.INVALID_DATE);
                return Json(store.Register(account, install, "Ligação provisória", C2M2ExceptionCode.SERVICE_IN_PROGRESS));
            });
            api.MapPost("PruneTree", async (HttpRequest request) =>
            {
                var sent = await Body<PruneTreeRequest>(request);
                var (account, install) = store.Find(sent.InstallNumber, sent.CustomerId);
                return Json(store.Register(account, install, "Poda de árvore", C2M2ExceptionCode.SERVICE_IN_PROGRESS, 45 * 24));
            });
            api.MapPost("CallMe", async (HttpRequest request) =>
            {
                var sent = await Body<CallMeRequest>(request);
                store.Received.Add(sent);
                log.LogInformation("Ligar para {Name} no número {Mobile}", sent.Name, sent.MobileNumber);
                return Results.Ok();
            });

            // Power outage and meter readings
            api.MapPost("Ticket", async (HttpRequest request) =>
            {
                var ticket = await Body<Ticket>(request);
                var info = ticket.ExtraInformation;
                var (account, install) = store.Find(info["installNumber"], ticket.CustomerId);
                var extra = store.Extra(install);

                switch (info["serviceType"])
                {
                    case "BLACKOUT":
                        return Json(Fill(new PowerOutage(),
                            store.Register(account, install, "Falta de energia", C2M2ExceptionCode.SERVICE_IN_PROGRESS, install.IsRural ? 8 : 4)));
                    case "READING":
                        var reading = Reading(info["readingNumber"], extra.LastReading);
                        // The estimated bill: what was used since the last reading, at the tariff.
                        var estimate = (float)Math.Round((reading - extra.LastReading) * store.Data.Tariff, 2);
                        extra.LastReading = reading;
                        return Json(Fill(new PowerMeasurement { Value = estimate, MeasurementType = PowerMeasurement.PowerMeasurementType.Normal },
                            store.Register(account, install, "Informe de leitura")));
                    case "NIGHTLY_IRRIGATION" when extra.NightlyIrrigation:
                        var day = Reading(info["readingNumber"], extra.LastReading);
                        extra.LastNightlyReading = Reading(info["nightlyReadingNumber"], extra.LastNightlyReading);
                        extra.LastReading = day;
                        return Json(Fill(new PowerMeasurement { Value = day, MeasurementType = PowerMeasurement.PowerMeasurementType.NightlyIrrigation },
                            store.Register(account, install, "Informe de leitura - irrigação noturna")));
                }

                throw new C2M2Exception(C2M2ExceptionCode.SERVICE_TYPE_INVALID);
            });

            // Push notifications
            api.MapPost("Push/Receivid/{messageId}/{msisdn}", (int messageId, string msisdn) =>
            {
                store.Received.Add(new PushReceipt(messageId, msisdn));
                return Results.Ok();
            });
            api.MapPost("Push/{deviceId}/{registrationId}", (string deviceId, string registrationId) =>
            {
                store.Push[deviceId] = registrationId;
                return Results.Ok();
            });

            return app;
        }

        private const string ContractCancellation = "Cancelamento de contrato";

        private static IResult Json(object value)
        {
            return Results.Content(JsonConvert.SerializeObject(value), "application/json");
        }

        private static async Task<T> Body<T>(HttpRequest request)
        {
            using var reader = new StreamReader(request.Body);
            return JsonConvert.DeserializeObject<T>(await reader.ReadToEndAsync());
        }

        /// <summary>
        /// Copies the request's protocol, date, type and deadline into the reply.
        /// </summary>
        private static T Fill<T>(T attendance, Attendance record) where T : Attendance
        {
            attendance.Protocol = record.Protocol;
            attendance.Date = record.Date;
            attendance.Type = record.Type;
            attendance.Deadline = record.Deadline;
            attendance.DeadlineHours = record.DeadlineHours;
            return attendance;
        }

        /// <summary>
        /// A reading below the last one, or more than 5000 kWh above it, is inconsistent.
        /// </summary>
        private static int Reading(string value, int last)
        {
            if (!int.TryParse(value, out var reading) || reading < last || reading - last > 5000)
                throw new C2M2Exception(C2M2ExceptionCode.INCOMPATIBLE_CONSUMPTION);
            return reading;
        }

        private static List<DueDateDay> DueDays(Store store, Install install)
        {
            return store.Data.DueDays.Select(d => new DueDateDay { Day = d, IsCurrent = d == store.Extra(install).DueDay }).ToList();
        }

        private static string Money(float value)
        {
            return value.ToString("C2", Culture.Portuguese);
        }

        private static string Fold(string text)
        {
            return new string((text ?? string.Empty).Normalize(NormalizationForm.FormD)
                .Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark).ToArray()).ToLowerInvariant();
        }
    }
}
