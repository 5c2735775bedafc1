/*
 * Declares asynchronous attendance calls: an account's history, sending a contact message with
 * update and copy flags, a protocol for an attendance type, and checking a date against an
 * install.
 */
using System;
using System.Threading.Tasks;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Service.Providers
{
    public interface IAttendanceProvider
    {
        Task<AttendanceHistory> GetAttendanceHistoryAsync(Account account);
        Task SendMessage(Account account, Contact message, bool updateInfo, bool sendCC);
        Task<Attendance> GenerateProtocolByType(string customerId, string attendanceType);
        Task<bool> ValidateDate(DateTime date, string installNumber);
    }
}
