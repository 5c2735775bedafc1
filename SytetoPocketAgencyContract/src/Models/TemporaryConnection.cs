/*
 * Plain settable data for a temporary connection: address, reference, install type and class,
 * disconnector capacity, equipment text, and start and end dates.
 */
using System;

namespace Syteto.PocketAgency.Contract.Models
{
	public class TemporaryConnection
	{
		public string Address { get; set; }
		public string Reference{ get; set; }
		public string InstallType { get; set; }
		public string InstallClass { get; set; }
		public string DisconectorCapacity { get; set; }
		public string Equipments { get; set; }
		public DateTime StarDate { get; set; }
		public DateTime EndDate { get; set; }
	}
}
