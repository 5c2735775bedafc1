/*
 * Keeps the user's account in step between local storage under a fixed key and the remote account
 * provider. SaveAccountAsync first reads the stored account. Inside the inherited ExecuteAsync
 * wrapper it then validates the input and does one of two things: it fetches the server copy when
 * the identity is new or changed, or it pushes an update when the identity is the same. Once that
 * call returns, it stores the result locally and raises the static OnAccountUpdated event. Local
 * reads, saves and deletes each run as a StartNew task.
 */
using System;
using System.Threading.Tasks;
using Syteto.PocketAgency.Contract.Managers;
using Syteto.PocketAgency.Persistence.Database;
using Syteto.PocketAgency.Core.Validators;
using Syteto.PocketAgency.Service.Providers;
using Torbevan.C2M2.Data.Model;
using Torbevan.C2M2.Data.Model.Exceptions;

namespace Syteto.PocketAgency.Core.Managers
{
	public class AccountManager : BlockageManager, IAccountManager
	{
		private readonly IAccountDatabase _accountRepository;
		private readonly IDevideIdentifierDatabase _deviceIdentifierRepository;
		private readonly IAccountProvider _accountProvider;
		private IGCMIdDatabase _GCMIdDatabase;
		/// <summary>
		/// Save, Get and Delete must all use this same key, or the stored account cannot be found
		/// again.
		/// </summary>
		private readonly string ACCOUNT_KEY = "ACCOUNT_KEY";
		private readonly string GCMId_KEY = "GCMId_Key";

		public static event EventHandler<Account> OnAccountUpdated;

		public AccountManager(IAccountDatabase accountRepository, IAccountProvider accountProvider,
			IBlockageDatabase blockageRepository, IDevideIdentifierDatabase deviceIdentifierRepository, IGCMIdDatabase GCMIdDatabase) : base(blockageRepository)
		{
			_accountRepository = accountRepository;
			_deviceIdentifierRepository = deviceIdentifierRepository;
			_accountProvider = accountProvider;
			_GCMIdDatabase = GCMIdDatabase;
		}

		public async Task SaveAccountAsync(Account account)
		{
			// The stored account is read before the wrapped work, because its identity fields
			// decide below whether to fetch from the server or update it.
			var currentAccount = await GetAccountAsync();
			Account accountServer = null;

			await ExecuteAsync(async () =>
			{
                // The stored GCM registration id is attached before validation, so whatever is
                // sent on carries it.
                account.GcmRegistrationId = _GCMIdDatabase.Get(GCMId_KEY);

				new AccountFieldValidator().Validate(account);

				// No stored account, or a different CustomerId or CpfCnpj, counts as a new
				// identity, so the server copy is fetched instead of being overwritten with local
				// data; for example, stored CustomerId 123 and input 456 take this branch.
				if (currentAccount == null || currentAccount.CustomerId != account.CustomerId || currentAccount.CpfCnpj != account.CpfCnpj)
				{
					accountServer = await _accountProvider.GetAccountAsync(account);

					// Device and app details are copied onto the server account, and it is
					// updated, only when the mobile number differs; otherwise the fetched copy is
					// kept as it is.
					if (accountServer != null && account.MobileNumber != accountServer.MobileNumber)
					{
						accountServer.MobileNumber = account.MobileNumber;
						accountServer.DeviceIdentifier = _deviceIdentifierRepository.Get();
						accountServer.AppVersion = account.AppVersion;
						accountServer.OperatingSystem = account.OperatingSystem;
						accountServer.OSVersion = account.OSVersion;
						await _accountProvider.UpdateAccountAsync(accountServer);
					}
				}
				else
				{
					try
					{
						// The identity is unchanged, so the input is sent as the update, keeping
						// the stored names rather than any names in the input.
						account.DeviceIdentifier = _deviceIdentifierRepository.Get();
                        account.FirstName = currentAccount.FirstName;
                        account.LastName = currentAccount.LastName;

						await _accountProvider.UpdateAccountAsync(account);

						accountServer = account;
					}
					catch (C2M2Exception)
					{
						// A provider failure leaves the result null, so the server validator below
						// throws rather than letting a null account go on.
						accountServer = null;
					}
				}

				// Throws when neither branch produced an account, for example when the fetch
				// returned null.
				new AccountServerValidator().Validate(accountServer);
			}, null, true);

			// The lambda captured accountServer, so the value set inside the wrapped work is the
			// one stored here.
			await Task.Factory.StartNew(() =>
			{
				_accountRepository.Save(accountServer, ACCOUNT_KEY); 
			});

			RaiseAccountUpdated(accountServer);
		}

		public async Task UpdateAccountAsync(Account account)
		{
			await _accountProvider.UpdateAccountAsync(account);
		}

		private void RaiseAccountUpdated(Account account)
		{
			// Invokes the static event only when it has subscribers, passing this instance as the
			// sender.
			if (OnAccountUpdated != null)
			{
				OnAccountUpdated(this, account);
			}
		}

		public async Task<Account> GetAccountAsync()
		{
			// SaveAccountAsync treats a null result from here as a new identity.
			var account = await Task.Factory.StartNew(() => _accountRepository.Get(ACCOUNT_KEY));

			return account;
		}
		
		public async Task DeleteAccountAsync()
		{
			await Task.Factory.StartNew(() => _accountRepository.Delete(ACCOUNT_KEY));
		}
		
		public string GetAppEnviromentUrl()
		{
			return _accountProvider.BaseAddress.ToString();
		}
    }
}
