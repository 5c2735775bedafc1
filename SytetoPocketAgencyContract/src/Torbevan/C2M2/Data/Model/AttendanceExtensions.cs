/*
 * Filters attendances by age and by optional search text, returning a new list in either case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torbevan.C2M2.Data.Model;

namespace Torbevan.C2M2.Data.Model
{
	public static class AttendanceExtensions
	{
		public static IList<Attendance> FilterAttendance(this IList<Attendance> attendances, Filter filter, string searchText)
		{
			// searchText must not be null; blank text applies only the age filter, and only Type
			// is compared with accents removed.
			var st = searchText.ToLower();
			string sw = Syteto.PocketAgency.Contract.StringHelper.RemoveAccents (st);

			if(string.IsNullOrWhiteSpace(st)){
				return attendances.Where(a => beforeFilter(filter, a)).ToList ();
			}

			return attendances.Where(a=> {
				if(beforeFilter(filter,a)){
					if(a.Protocol.ToLower().Contains(st) || a.Date.ToString ("dd/MM/yyyy").Contains(st) || Syteto.PocketAgency.Contract.StringHelper.RemoveAccents (a.Type.ToLower()).Contains(sw)){
						return true;
					}
				}
				return false;
			}).ToList();
		}

		private static bool beforeFilter (Filter filter, Attendance a)
		{
			// The Filter value cast to int acts as a day count: with 30, a 10-day-old attendance
			// passes and a 30-day-old one does not.
			return  (DateTime.Now - a.Date).TotalDays < ((int)filter);
		}
	}
}
