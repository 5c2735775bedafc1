/*
 * Groups an installation, a debt and an account for one payment.
 */
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Contract.Models
{
	public class PaymentInformation
	{
		public Install Facility { get; set; }
		public Debt Bill { get; set; }
		public Account Account { get; set; }
	}
}
