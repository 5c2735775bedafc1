/*
 * Builds REST URLs for attendance operations and hands each URL to the base provider's
 * ActionAsync, along with a small private delegate that does the actual GET or POST. History
 * lookup, message sending and date validation all go through ActionAsync. Protocol generation
 * calls GetAsync directly and returns only the Attendance part of the reply.
 */
using Syteto.PocketAgency.Service.Providers;
using System;
using System.Threading.Tasks;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Http.Providers
{
    public class AttendanceProvider : BaseProvider, IAttendanceProvider
    {
        public AttendanceProvider()
        {
        }

		public Task<AttendanceHistory> GetAttendanceHistoryAsync(Account account)
		{
			// An empty device GUID becomes null, so string.Format renders an empty last segment,
			// e.g. customer 42 gives ".../GetAttendanceHistory/42//".
			var pathValues = new object[] { account.CustomerId, account.DeviceIdentifier == Guid.Empty ? null : (Guid?)account.DeviceIdentifier };
			var url = CreateUri(string.Format("/api/account/GetAttendanceHistory/{0}/{1}/", pathValues));
			return this.ActionAsync(url, RequestHistoryAsync);
		}

		async Task<AttendanceHistory> GetHistoryAsync(Uri uri)
        {
			return await this.GetAsync<AttendanceHistory>(uri, false);
		}

		public Task SendMessage(Account account, Contact contact, bool updateInfo, bool sendCC)
		{
			// The two flags appear in the path as "True" or "False"; the contact itself travels in
			// the POST body.
			var pathValues = new object[] { updateInfo, sendCC };
			var url = CreateUri(string.Format("/api/Account/SendMessage/{0}/{1}", pathValues));
            return this.ActionAsync(url, contact, RequestSendMessageAsync);
		}

		private Task PostMessageAsync(Uri uri, Contact contact)
        {
            return PostAsync(uri, contact);
        }

		public async Task<Attendance> GenerateProtocolByType(string customerId, string attendanceType)
		{
			var url = CreateUri($"/api/Account/GenerateProtocolByType/{customerId}/{attendanceType}");
			var protocoleHistory = await GetAsync<AttendanceHistory>(url, false);
			return protocoleHistory.Attendance;
		}

		public Task<bool> ValidateDate(DateTime date, string installNumber)
		{
			// The date is written day-month-year with dashes, a fixed pattern rather than the
			// current culture's format.
			var pathValues = new object[] { date.ToString("dd-MM-yyyy"), installNumber };
			var url = CreateUri(string.Format("/api/Account/ValidateDate/{0}/{1}", pathValues));
			return this.ActionAsync(url, GetValidationAsync);
		}

		/// <summary>
		/// These delegates are what ActionAsync invokes with the prepared URL.
		/// </summary>
		private Task<Torbevan.C2M2.Data.Model.AttendanceHistory> RequestHistoryAsync(Uri uri)
        {
			return GetHistoryAsync(uri);
        }

		private Task RequestSendMessageAsync(Uri uri, Contact contact)
        {
            return PostMessageAsync(uri, contact);
        }

		private Task<bool> GetValidationAsync(Uri uri)
		{
			return GetAsync<bool>(uri, true);
		}
	}
}
