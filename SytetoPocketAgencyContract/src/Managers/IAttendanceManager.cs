/*
 * Attendance operations: fetching an account's history, generating a protocol for an attendance
 * type string, and checking a date against an installation number.
 */
using System;
using System.Threading.Tasks;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Contract.Managers
{
    public interface IAttendanceManager
    {
        Task<AttendanceHistory> GetAttendanceHistoryAsync(Account account);
        Task<Attendance> GenerateProtocolByType(Account account, string attendanceType);
        Task<bool> ValidateDate(DateTime date, string installNumber);
    }
}
