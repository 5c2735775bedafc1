using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torbevan.C2M2.Data.Model;
using Syteto.PocketAgency.Service.Providers;
using Torbevan.C2M2.Data.Model.Exceptions;

namespace Syteto.PocketAgency.Http.Providers
{
	public class ContractProvider : BaseProvider, IContractProvider
    {
		/// <summary>
		/// Static and public, so the list is shared by every instance and any caller; nothing in
		/// this class reads or writes it.
		/// </summary>
		public static IList<Install> _changedInstals = new List<Install>();

	    public Task<DueDateChangeAttendance> GetDueDates(Account account, Install facility)
	    {
			// Customer id and install id fill the template's placeholders in that order.
			var contractPath = string.Format(Env.Service.Contract.GetDueDates, account.CustomerId, facility.Id);

		    var path = CreateUri(contractPath);

		    return ActionAsync(path, RequestDueDates);
	    }

	    /// <summary>
	    /// Read path for due dates; GetDueDates hands it to ActionAsync together with the built
	    /// URI.
	    /// </summary>
	    private async Task<DueDateChangeAttendance> RequestDueDates(Uri pathHeader)
	    {
		    try
		    {
			    return await GetAsync<DueDateChangeAttendance>(pathHeader);
		    }
		    catch (C2M2Exception exception)
		    {
			    return new DueDateChangeAttendance(exception);
		    }
	    }

	    public async Task<DueDateChangeAttendance> RegisterAttendance(Account account, Install facility, int newDueDate)
	    {
		    var pathHeader =
			    CreateUri(Env.Service.Contract.DueDateChange);

		    // The day travels as NewDueDateDay; no range check is made here, so the server decides
		    // which days are valid.
		    var request = new DueDateChangeRequest()
		    {
				CustomerId = account.CustomerId,
				NewDueDateDay = newDueDate,
				InstallNumber = facility.Id,
			};

		    var attendance = await ActionAsync(pathHeader, request, PutDueDateChange);

		    return attendance;
	    }

		/// <summary>
		/// Sends the due date change; a C2M2Exception becomes an
		/// attendance carrying the error instead of being thrown, so callers check the result
		/// rather than catch.
		/// </summary>
		private async Task<DueDateChangeAttendance> PutDueDateChange(Uri pathHeader, DueDateChangeRequest request)
		{
			try
			{
				return await PutAsync<DueDateChangeAttendance>(pathHeader, request);
			}
			catch (C2M2Exception exception)
			{
				return new DueDateChangeAttendance(exception);
			}
		}



		#region Nota Fiscal
		public Task<BillByEmailAttendance> GetBillByEmailInfo(Account account, Install facility)
		{
			var contractPath = string.Format(Env.Service.Contract.GetBillEmailInfo, account.CustomerId,
				facility.Id);
			var path = CreateUri(contractPath);
			return ActionAsync(path, async pathHeader =>
			{
				try
				{
					// The extra true argument is also passed when reading the delivery address and
					// nowhere else.
					return await GetAsync<BillByEmailAttendance>(pathHeader, true);
				}
				catch (C2M2Exception exception)
				{
					return new BillByEmailAttendance(exception);
				}
			});
		}

	    public async Task<BillByEmailAttendance> ChangeBillByEmail(BillByEmailRequest contentObject)
	    {
	        var path = CreateUri(Env.Service.Contract.ChangeBillByEmailInfo);

	        var attendance = await ActionAsync(path, contentObject, PutBillByEmail);

	        return attendance;
	    }

	    /// <summary>
	    /// Put result for bill-by-email changes; a C2M2Exception is folded into the returned
	    /// attendance.
	    /// </summary>
	    private async Task<BillByEmailAttendance> PutBillByEmail(Uri pathHeader, BillByEmailRequest request)
	    {
	        try
	        {
	            return await PutAsync<BillByEmailAttendance>(pathHeader, request);
	        }
	        catch (C2M2Exception exception)
	        {
	            return new BillByEmailAttendance(exception);
            }
        }

        /// <summary>
        /// Envia o codigo de validacao para o email informado
        /// </summary>
        /// <param name="account">Conta do cliente</param>
        /// <param name="facility">Instalacao do cliente</param>
        /// <param name="email">Email de destino do codigo</param>
        /// <param name="isResendMail">Indica se e um reenvio do email</param>
        public async Task SendValidationCode(Account account, Install facility, string email, bool isResendMail)
        {
            var path = CreateUri(Env.Service.Contract.SendValidationCode);
            var request = new SendValidationCodeRequest()
            {
                CustomerId = account.CustomerId,
                Install = facility,
                EMail = email,
                IsResendMail = isResendMail
            };
            // No result is read; the call completes or throws, with no attendance wrapping a
            // failure.
            await ActionAsync(path, request, PostAsync);
        }

        /// <summary>
        /// Verifica os dados do documento de identidade do cliente.
        /// </summary>
        /// <param name="customerId">ID de cliente da conta</param>
        /// <param name="installNumber">Numero da instalacao</param>
        /// <param name="number">Numero do documento de identidade</param>
        /// <param name="expediter">Orgao expedidor do documento</param>
        public async Task<bool> VerifyIdCard(string customerId, string installNumber, string number, string expediter)
        {
            // All four values go into the path through string.Format in this order; the template's
            // placeholders must match it. The typed document and issuer are escaped as path segments.
            var path = CreateUri(
                string.Format(
                    Env.Service.Contract.VerifyIDCard,
                    customerId,
                    installNumber,
                    Uri.EscapeDataString(number),
                    Uri.EscapeDataString(expediter)));

            // Unlike the other calls, this one has no catch, so a C2M2Exception reaches the caller
            // instead of becoming an attendance.
            return await GetAsync<bool>(path);
        }

        /// <summary>
        /// Registra cancelamento de contrato 
        /// </summary>
        public async Task<ContractCancellationAttendance> RegisterContractCancellation(Account account, Install facility,
            string idCardNumber, string idCardExpediter, string readingNumber, bool requestInstallShutDown)
        {
            var path = CreateUri(Env.Service.Contract.RegisterContractCancellation);

            // Document and issuing institution come from the identity data checked by
            // VerifyIdCard; this method does not call it.
            var request = new ContractCancellationRequest()
            {
                CustomerId = account.CustomerId,
                InstallNumber = facility.Id,
                Document = idCardNumber,
                IssuingInstitution = idCardExpediter,
                ReadingNumber = readingNumber,
                RequestInstallShutdown = requestInstallShutDown
            };

            var attendance = await ActionAsync(path, request, PostContractCancellation);

            return attendance;
        }

        private async Task<ContractCancellationAttendance> PostContractCancellation(Uri pathHeader, ContractCancellationRequest request)
		{
			try
			{
				var attendance = await PostAsync<ContractCancellationRequest, ContractCancellationAttendance>(pathHeader, request);
				// The server's bill link is passed through GetDownloadUrl before it reaches the
				// caller; a response without DuplicateBill throws here, and since only
				// C2M2Exception is caught that error propagates.
				attendance.DuplicateBill.DownloadUrl = GetDownloadUrl(attendance.DuplicateBill.DownloadUrl);
				return attendance;
			}
			catch (C2M2Exception exception)
			{
				return new ContractCancellationAttendance(exception);
			}
		}

		/// <summary>
		/// Obtém o endereço atual das instalações de um cliente
		/// </summary>
		public async Task<CurrentAddressAttendance> GetDeliveryAddress(string customerId, string installNumber)
		{
			Uri path = CreateUri(string.Format(Env.Service.Contract.GetDeliveryAddress, customerId, installNumber));

			// This read calls GetAsync directly, without ActionAsync, unlike the other reads in
			// this class.
			try
			{
				var attendance = await GetAsync<CurrentAddressAttendance>(path, true);

				return attendance;
			}
			catch (C2M2Exception exception)
			{
				return new CurrentAddressAttendance(exception);
			}
		}

		/// <summary>
		/// Novo endereço de entrega da fatura
		/// </summary>
		public async Task<Attendance> ChangeAddress(Account account, string installNumber, Address address)
		{
			// The whole account is sent, not only its customer id as in the other requests.
			var contentObject = new ChangeDeliveryAddressByMailRequest
			{
				Address = address,
				Account = account,
				InstallNumber = installNumber
			};

			var path = CreateUri(Env.Service.Contract.ChangeAddress);

			var attendance = await ActionAsync(path, contentObject, PutDeliveryAddress);

			return attendance;
		}

		private async Task<Attendance> PutDeliveryAddress(Uri pathHeader, ChangeDeliveryAddressByMailRequest request)
		{
			try
			{
				var attendance = await PutAsync<Attendance>(pathHeader, request);

				return attendance;
			}
			catch (C2M2Exception exception)
			{
				return new Attendance(exception);
			}
		}

		#endregion
	}
}
