/*
 * Checks that the app starts on Live Departure with the time greeting as its title and no dialog.
 * It also checks that the About screen is reached and the back key leaves it, that the tabs switch
 * between the two activities, and that asking for departures or schedules with no stations chosen
 * gives a toast.
 */
using Xunit;

namespace XNJCommuter.Tests
{
    public class StartTests
    {
        [Fact]
        public void OpensOnLiveDepartureAndMovesBetweenItsScreens()
        {
            var screens = Phone.Run(null, new[] { "tap btnShowDepartTime", "tap txtAbout", "back", "tab Schedule", "tap btnShowSchedSub", "tab Live Departure" });

            // The title is compared with whatever GetTimeGreeting returns at run time, so the test
            // holds at any hour.
            Assert.StartsWith("LiveDepartActivity: " + new CommuterCls().GetTimeGreeting() + "\ntabs: [Live Departure]  Schedule\nbtnLiveDepart: Live Departure Stn\n", screens[0]);
            Assert.DoesNotContain("dialog:", screens[0]);
            Assert.Contains("toast: Select a station first to get live departure timings.", screens[1]);
            Assert.StartsWith("AboutActivity", screens[2]);
            Assert.StartsWith("LiveDepartActivity", screens[3]);
            Assert.StartsWith("MainActivity", screens[4]);
            Assert.Contains("tabs: Live Departure  [Schedule]\nbtnFrom: Select Origin Stn\n", screens[4]);
            Assert.Contains("btnTo: Select Dest. Stn\n", screens[4]);
            Assert.Contains("toast: Select an origin and destination station first to get schedules", screens[5]);
            Assert.StartsWith("LiveDepartActivity", screens[6]);
        }
    }
}
