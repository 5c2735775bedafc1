/*
 * Builds relative REST paths for debt requests, turns them into URIs with the inherited CreateUri,
 * and hands each URI to the inherited ActionAsync along with a private callback that performs the
 * GET or POST. Each callback catches C2M2Exception and passes it to the result type's exception
 * constructor, so a failure of that kind comes back as a returned object instead of being thrown.
 * Any other exception type is not caught here. Results that carry a download link have it passed
 * through GetDownloadUrl before they are returned.
 */
using System;
using System.Threading.Tasks;

using Syteto.PocketAgency.Service.Providers;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Http.Providers
{
    public class DebtProvider : BaseProvider, IDebtProvider
    {
        public DebtProvider()
        {
        }

        #region 1 Emitir 2ª via de fatura

        /// <summary>
        /// Service2AMessage 1 Emitir 2ª via de fatura
        /// </summary>
        public Task<DuplicateBill> GetDuplicate(Debt debt, Account account, Install facility)
        {
            // string.Format takes the array elements as its positional arguments. With BillId 123
            // and CustomerId 77 the path is "duplicate/123?clientNumber=77", because the format
            // has no {1} placeholder.
            var pathHeader = "duplicate/{0}?clientNumber={2}";

            var headers = new object[]
            {
                debt.BillId,
                facility.Id,
                account.CustomerId
            };

            var uri = CreateUri(string.Format(pathHeader, headers));

            // ActionAsync receives the callback as a method group and calls it with the URI it was
            // given.
            return ActionAsync(uri, DuplicateAction);
        }

        private Task<DuplicateBill> DuplicateAction(Uri uri)
        {
            return RequestDuplicateAsync(uri);
        }

        /// <summary>
        /// Service2AAction 1 Emitir 2ª via de fatura
        /// </summary>
        private async Task<DuplicateBill> RequestDuplicateAsync(Uri uri)
        {
            DuplicateBill result;

            try
            {
                result = await GetAsync<DuplicateBill>(uri);
                // Replaced only after a successful GET, so the URL sent back is whatever
                // GetDownloadUrl makes of the value the service returned.
                result.DownloadUrl = GetDownloadUrl(result.DownloadUrl);
            }
            catch (Torbevan.C2M2.Data.Model.Exceptions.C2M2Exception ex)
            {
                // The error is carried inside the DuplicateBill, so callers must check the
                // returned object rather than expect an exception.
                result = new DuplicateBill(ex);
            }

            return result;
        }

        #endregion

        #region 2 Emitir dívida atualizada

        /// <summary>
        /// Service2AMessage 2 Emitir dívida atualizada
        /// </summary>
        public Task<DebtAttendance> GetDebt(Account account, Install facility, bool createProtocol, bool noValidations)
        {
            // The two flags are written differently. createProtocol becomes 1 or 0, while
            // noValidations is formatted from the bool itself. For example, true and false give
            // "protocolCreation=1&noValidations=False".
            var pathHeader = "debt/updateddebt?facilityCode={0}&customerId={1}&protocolCreation={2}&noValidations={3}";

            var headers = new object[]
            {
                facility.Id,
                account.CustomerId,
                createProtocol ? 1 : 0,
                noValidations
            };

            var uri = CreateUri(string.Format(pathHeader, headers));

            // This overload of ActionAsync also receives the facility, and DebtAction gets it back
            // as its second argument.
            return ActionAsync(uri, facility, DebtAction);
        }

        private Task<DebtAttendance> DebtAction(Uri uri, Install facility)
        {
            return RequestDebtAsync(uri, facility);
        }

        /// <summary>
        /// Service2AAction 2 Emitir dívida atualizada
        /// </summary>
        private async Task<DebtAttendance> RequestDebtAsync(Uri uri, Install facility)
        {
            DebtAttendance result;

            try
            {
                // A C2M2Exception raised by GetAsync ends up in the DebtAttendance constructor
                // below, so this method returns normally for that failure.
                result = await GetAsync<DebtAttendance>(uri);
            }
            catch (Torbevan.C2M2.Data.Model.Exceptions.C2M2Exception ex)
            {
                result = new DebtAttendance(ex);
            }

            return result;
        }

        #endregion

        #region 3 Emitir boleto de débito em conta

        /// <summary>
        /// Service2AMessage 3 Emitir boleto de débito em conta
        /// </summary>
        public Task<DebtAttendance> GetBill(Account account, Install facility)
        {
            var pathHeader = "debt/ddadebt?clientNumber={0}&facilityCode={1}";

            var headers = new object[]
            {
                    account.CustomerId,
                    facility.Id

            };

            var uri = CreateUri(string.Format(pathHeader, headers));

            return ActionAsync(uri, facility, BillAction);
        }

        /// <summary>
        /// Uses the same request method as the updated-debt path, so the ddadebt response is read
        /// as a DebtAttendance with the same error wrapping.
        /// </summary>
        private Task<DebtAttendance> BillAction(Uri uri, Install facility)
        {
            return RequestDebtAsync(uri, facility);
        }

        #endregion

        #region 6- Informar pagamento da conta

        /// <summary>
        /// NotifyPaid
        /// </summary>
        public async Task<Attendance> NotifyPaid(string customerId, string installnumber, DateTime dateTime, string idDebit, bool noValidations)
        {
            var pathHeader = "debt/interbank/client/{0}/facility/{1}?noValidations={2}";

            var headersMessage = new object[]
            {
                customerId,
                installnumber,
                noValidations
            };

            // The debit id and payment date go in the POST body, while the customer, facility and
            // noValidations flag go in the URI.
            var request = new NotifyPaidRequest()
            {
                IdDebit = idDebit,
                PaidDate = dateTime
            };

            var uri = CreateUri(string.Format(pathHeader, headersMessage));
            return await ActionAsync(uri, request, RequestNotifyPaidAsync);
        }

        /// <summary>
        /// NotifyPaid
        /// </summary>
        private async Task<Attendance> RequestNotifyPaidAsync(Uri uri, NotifyPaidRequest request)
        {
            try
            {
                // Returning from inside the try keeps a C2M2Exception raised during the POST
                // within the catch below.
                return await PostAsync<NotifyPaidRequest, Attendance>(uri, request);
            }
            catch (Torbevan.C2M2.Data.Model.Exceptions.C2M2Exception ex)
            {
                return new Attendance(ex);
            }
        }

        #endregion

        #region 8- Baixar o Demonstrativo Anual de Quitação

        /// <summary>
        /// Service2AMessage 8- Baixar o Demonstrativo Anual de Quitação
        /// </summary>
        public async Task<DownloadAttendance> GetAnnualAcquittance(string customerId, string installNumber)
        {
            var pathHeader = "acquittance/client/{0}/facility/{1}";

            var headersMessage = new object[]
            {
                customerId,
                installNumber
            };

            var uri = CreateUri(string.Format(pathHeader, headersMessage));

            // Takes the same path as GetDuplicate: ActionAsync with a URI-only callback. The
            // result's download link is rewritten the same way on success.
            return await ActionAsync(uri, RequestAnnualAcquittanceAsync);
        }

        /// <summary>
        /// Service2AAction 8- Baixar o Demonstrativo Anual de Quitação
        /// </summary>
        private async Task<DownloadAttendance> RequestAnnualAcquittanceAsync(Uri uri)
        {
            DownloadAttendance result;

            try
            {
                result = await GetAsync<DownloadAttendance>(uri);
                // This is the same GetDownloadUrl step as for the duplicate bill, so both download
                // results are handled consistently.
                result.DownloadUrl = GetDownloadUrl(result.DownloadUrl);
            }
            catch (Torbevan.C2M2.Data.Model.Exceptions.C2M2Exception ex)
            {
                result = new DownloadAttendance(ex);
            }

            return result;
        }

        #endregion
    }
}
