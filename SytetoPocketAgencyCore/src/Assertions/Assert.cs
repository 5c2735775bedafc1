/*
 * Awaits a provider call, passes its attendance result to the assertion so that a rejected result
 * throws, and then returns that result.
 */
using System;
using System.Threading.Tasks;
using Syteto.PocketAgency.Contract.Assertions;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Core.Assertions
{
	public class Assert
	{
		protected async Task<T> CallProvider<T>(IAssertion<T> assert, Func<Task<T>> providerAction) where T : Attendance
		{
			var result = await providerAction();

			assert.Assert(result);

			return result;
		}
	}
}
