/*
 * Settable data for one bank choice: name, Android package name, URI scheme and an integer Image
 * value.
 */
namespace Syteto.PocketAgency.Android.UI.Screens.AccountDebit
{
	public class BankOption
	{
		public BankOption ()
		{
		}

		public string Name { get; set; }

		public string AppPackageName { get; set; }

		public string UriScheme { get; set; }

		public int Image { get; set; }
	}
}
