/*
 * Provides attendance operations on top of the blockage logic it inherits. History lookup runs
 * through ExecuteAsync, so failures that reach it count toward blocking the user. Protocol
 * generation and date validation go straight to the provider with no blockage handling.
 */
using System.Threading.Tasks;
using Syteto.PocketAgency.Contract.Managers;
using Syteto.PocketAgency.Persistence.Database;
using Syteto.PocketAgency.Service.Providers;
using Torbevan.C2M2.Data.Model;
using Torbevan.C2M2.Data.Model.Exceptions;

namespace Syteto.PocketAgency.Core.Managers
{
    /// <summary>
    /// Manager de atendimentos
    /// </summary>
    public class AttendanceManager : BlockageManager, IAttendanceManager
    {
        private readonly IAttendanceProvider _provider;

        public AttendanceManager(IAttendanceProvider provider, IBlockageDatabase blockageRepository)
            : base(blockageRepository)
        {
            _provider = provider;
        }

        /// <summary>
        /// Retorna o histórico de atendimentos de uma consulta do usuário
        /// </summary>
        /// <returns>O histórico de atendimentos</returns>
        public async Task<AttendanceHistory> GetAttendanceHistoryAsync(Account account)
        {
            AttendanceHistory attendanceHistory = null;

            try
            {
                // With no method name, ExecuteAsync uses the "blockage" key, so failures here and
                // in other default-key calls add to the same blockage record.
                await ExecuteAsync(async () =>
                {
                    attendanceHistory = await _provider.GetAttendanceHistoryAsync(account);
                });
            }
            catch (C2M2Exception e)
            {
                // A C2M2Exception is wrapped in an Attendance and passed to the assertion; unless
                // that assertion throws, the method returns null.
                new AttendanceAssertion<Attendance>().Assert(new Attendance(e));
            }

            return attendanceHistory;
        }

        public Task<Attendance> GenerateProtocolByType(Account account, string attendanceType)
        {
            // Only the account's customer id is sent to the provider.
            return _provider.GenerateProtocolByType(account.CustomerId, attendanceType);
        }

        public Task<bool> ValidateDate(System.DateTime date, string installNumber)
        {
            return _provider.ValidateDate(date, installNumber);
        }
    }
}
