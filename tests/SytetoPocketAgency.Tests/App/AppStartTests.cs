/*
 * Drives the app from a cold start against the shared server fixture: the first screen is the
 * profile coach mark, Back reaches the main screen, whose side menu must start with five fixed
 * entries, and the user button opens the profile. It also checks that a payment return link
 * received while the profile is open still lets it open again.
 */
using Android.StandIn;
using Android.Widget;
using Syteto.PocketAgency.Android;
using Syteto.PocketAgency.Android.UI.Activities;
using Syteto.PocketAgency.Android.UI.Adapters;
using Syteto.PocketAgency.Android.UI.Views;
using Syteto.PocketAgency.Tests.Support;
using Xunit;

namespace Syteto.PocketAgency.Tests.App
{
    [Collection("Server")]
    public class AppStartTests
    {
        public AppStartTests(ServerFixture server)
        {
            // Reset reloads data.json and clears codes, push ids, received items and counters, so
            // earlier tests in the collection leave nothing behind.
            server.Store.Reset();
        }

        [Fact]
        public void Start_shows_the_menu_and_opens_the_profile()
        {
            Assert.Contains("ProfileCoachMarkActivity", AppSession.Start());
            Phone.Back();

            Assert.Equal("MainActivity", Phone.Current.GetType().Name);
            var menu = Phone.Current.FindViewById<ListView>(Resource.Id.rightMenuListView);
            Assert.Equal(new[] { "Atendimento", "Dicas", "Institucional", "Investidor", "Simulador de consumo" }, MenuTitles(menu, 5));

            Phone.Menu("UserButton");
            Assert.Equal("ProfileActivity", Phone.Current.GetType().Name);
            Phone.Back();
            Assert.Equal("MainActivity", Phone.Current.GetType().Name);

            // A link that brings the main screen back closes the profile, which then opens again.
            Phone.Menu("UserButton");
            Phone.Open("pocketagency://pagamento/OK");
            Phone.Menu("UserButton");
            Assert.Equal("ProfileActivity", Phone.Current.GetType().Name);
            Phone.Back();
            Assert.Empty(Phone.Crashes);
        }

        private static string[] MenuTitles(ListView menu, int count)
        {
            var items = (GenericListAdapter<MenuListItemView, MenuListItem>)((HeaderViewListAdapter)menu.Adapter).WrappedAdapter;
            var titles = new string[count];
            // The list has header views, so menu item i sits at i plus HeaderViewsCount in the
            // wrapped adapter.
            for (var i = 0; i < count; i++)
                titles[i] = items[i + menu.HeaderViewsCount].Title;
            return titles;
        }
    }
}
