/*
 * Wraps an address provider with three lookups: debounced autocomplete, postal-code search that
 * rejects empty results, and address types. GetAutoComplete cancels any pending call through a
 * static token source shared by every instance, then waits up to one second. It queries the
 * provider only if no newer call cancelled it in that time. Inputs of five characters or fewer get
 * an empty collection, and GetAddressByPostalCode only calls the provider for nine-character
 * codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Syteto.PocketAgency.Contract.Managers;
using Syteto.PocketAgency.Contract.Models;
using System.Threading;
using Syteto.PocketAgency.Service.Providers;
using Torbevan.C2M2.Data.Model;


namespace Syteto.PocketAgency.Core.Managers
{
    public class AddressManager : IAddressManager
    {
        private readonly IAddressProvider _provider;
        /// <summary>
        /// Static, so all instances share one pending-request token, and a new call from any
        /// instance cancels the previous one.
        /// </summary>
        private static CancellationTokenSource _tokenSource;

        public AddressManager(IAddressProvider provider)
        {
            _provider = provider;
        }

        public async Task<GoogleAddressCollection> GetAutoComplete(string input)
        {
            // This is the default result when the input is short or the wait is cancelled: an
            // empty Data list, not null.
            var result = new GoogleAddressCollection()
            {
                Data = new List<GoogleAddress>()
            };

            // Cancelling signals the previous call's wait handle, which ends its one-second wait
            // early so it returns its empty result.
            if (_tokenSource != null)
                _tokenSource.Cancel();

            // For example, "Rua A" (5 characters) skips the provider, while "Rua Ab" (6) starts a
            // lookup.
            if (input.Length > 5)
            {
                _tokenSource = new CancellationTokenSource();
                var token = _tokenSource.Token;

                result = await Task.Factory.StartNew(() =>
                {
                    // Blocks up to 1000 ms and returns early if a newer call cancels the token,
                    // which acts as a debounce.
                    token.WaitHandle.WaitOne(1000);
                    try
                    {
                        token.ThrowIfCancellationRequested();
                        // The provider task is waited on synchronously inside the started task,
                        // and results are requested for pt-BR and BR.
                        return Task.Run(() => _provider.GetAutoComplete(input, "pt-BR", "BR"), token).GetAwaiter().GetResult();
                    }
                    catch (OperationCanceledException)
                    {
                        // Returns the empty collection built at the start of the outer method.
                        return result;
                    }
                });
            }
            return result;
        }

        public async Task<List<AddressDetailed>> GetAddressByPostalCode(string postalCode)
        {
            var resultado = new List<AddressDetailed>();

            // For example, "01310-100" (9 characters) reaches the provider, while "01310100" (8)
            // skips it and returns an empty list.
            if (!string.IsNullOrEmpty(postalCode) && postalCode.Length == 9)
            {
                resultado = await _provider.GetAddressByPostalCode(postalCode);

                // A null or empty provider result for a well-formed code is reported as an
                // AggregateException that wraps an ArgumentException naming AddressPostalCode.
                if (resultado == null || resultado.Count == 0)
                {
                    var exceptions = new List<ArgumentException>();
                    exceptions.Add(new ArgumentException("Argument is invalid.", "AddressPostalCode"));
                    throw new AggregateException(exceptions.ToArray());
                }
            }

            return resultado;
        }

        public async Task<List<string>> GetAddressTypes()
        {
            return await _provider.GetAddressTypes();
        }
    }
}
