using System;
using System.Threading.Tasks;
using Syteto.PocketAgency.Contract.Exceptions;
using Syteto.PocketAgency.Contract.Managers;
using Syteto.PocketAgency.Contract.Models;
using Syteto.PocketAgency.Persistence.Database;

namespace Syteto.PocketAgency.Core.Managers
{
    public class BlockageManager : Core.Assertions.Assert, IBlockageManager
    {
        private readonly IBlockageDatabase _blockageRepository;
        private readonly string BLOCKAGE_KEY = "blockage";

        private const int MAX_ERRORS_IN_INTERVAL = 5;
        private const int MAX_INTERVAL_FOR_ERRORS_SECONDS = 60;
        private const int TIME_BLOCKED_SECONDS = 60;

        public BlockageManager(IBlockageDatabase blockageRepository)
        {
            _blockageRepository = blockageRepository;
        }

        /// <summary>
        /// Método responsável por verifica se o usuário está bloqueado
        /// </summary>
        /// <returns>Indicador booleano de usuario bloqueado</returns>
        public bool IsUserBlocked(Blockage blockage)
        {
            // Five or more errors keep the user blocked until 60 seconds after the last error. For
            // example, with the fifth error at 10:00:00, the user is blocked until 10:01:00.
            if (blockage.ErrorCount >= MAX_ERRORS_IN_INTERVAL)
            {
                if (blockage.ErrorDate.AddSeconds(TIME_BLOCKED_SECONDS) > DateTime.Now)
                    return true;
            }
            // Once the block has expired, the in-memory count drops to 1, so one more error does
            // not block again at once. This is not saved here.
            if (blockage.ErrorCount >= MAX_ERRORS_IN_INTERVAL)
                blockage.ErrorCount = 1;

            return false;
        }

        /// <summary>
        /// Método responsável por salava registrar o bloqueio caso ocorra um erro de SignIn
        /// </summary>
        public async Task<bool> RegisterBlockage(Blockage blockage)
        {
            blockage.ErrorCount++;

            // Errors more than 60 seconds apart restart the count at 1, so five failures must fall
            // within a minute of each other.
            if (blockage.ErrorDate.AddSeconds(MAX_INTERVAL_FOR_ERRORS_SECONDS) < DateTime.Now)
                blockage.ErrorCount = 1;

            blockage.ErrorDate = DateTime.Now;

            // Saved before checking, so the new count persists even if the caller throws.
            await SaveBlockageAsync(blockage);

            return IsUserBlocked(blockage);
        }

        /// <summary>
        /// Método responsável por salvar o bloqueio de forma assíncrona
        /// </summary>
        public Task SaveBlockageAsync(Blockage blockage)
        {
            return Task.Factory.StartNew(() =>
            {
                // Stored under MethodName, while GetBlockageAsync reads by the name it was given.
                // The two must match for the count to persist.
                _blockageRepository.Save(blockage, blockage.MethodName);
            });
        }

        /// <summary>
        /// Método responsável por retornar o bloqueio de um determinado metodo, de forma assincrona
        /// </summary>
        /// <returns>Obejto Blockage</returns>
        public async Task<Blockage> GetBlockageAsync(string methodName)
        {
            if (string.IsNullOrWhiteSpace(methodName))
                methodName = BLOCKAGE_KEY;

            var blockage = await Task.Factory.StartNew(() => _blockageRepository.Get(methodName));

            // A missing record becomes a fresh Blockage for that name, starting unblocked.
            return blockage ?? new Blockage(methodName);
        }

        /// <summary>
        /// Executa o método com tratamento de bloqueio
        /// </summary>
        /// <param name="action">metodo a ser executado</param>
        /// <param name="methodName">Nome do método para tratamento interno do bloqueio</param>
        public async Task ExecuteAsync(Func<Task> action = null, string methodName = null, bool onlyError = true)
        {
            if (action == null)
                return;

            methodName = methodName ?? BLOCKAGE_KEY;

            var blockage = await GetBlockageAsync(methodName);

            // The check runs before the action, so a blocked user makes no provider call.
            if (IsUserBlocked(blockage))
                throw new UserBlockedException();

            Exception exception = null;

            try
            {
                await action();
            }
            catch (System.AggregateException e)
            {
                exception = e;
            }

            // With onlyError false, successes also increment the counter.
            if (exception != null || !onlyError)
            {
                var isUserBlocked = await RegisterBlockage(blockage);

                if (isUserBlocked)
                    throw new UserBlockedException(exception);

                if (exception != null)
                    throw exception;
            }
        }
    }
}
