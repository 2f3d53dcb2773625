/*
 * Picks Metropark as the origin and Newark Penn as the destination, then opens the schedule page.
 * It checks that the web view's URL carries both station codes and that the choice reaches the
 * Azure log.
 */
using Xunit;

namespace XNJCommuter.Tests
{
    public class ScheduleTests
    {
        [Fact]
        public void OpensTheSchedulePageOfTheChosenStations()
        {
            var screens = Phone.Run(null, new[] { "tab Schedule", "tap btnFrom", "pick lstStations 8", "tap btnTo", "pick lstStations 2", "tap btnShowSchedSub", "back" });

            Assert.StartsWith("ScheduleActivity", screens[6]);
            // screens[6] comes after the sixth command, which opens the schedule: list index 8
            // gives the code MP and index 2 gives NP.
            Assert.Contains("wbSched: http://m.njtransit.com/mo/mo_servlet.srv?hdnPageAction=TrainSchedulesFrom&selOrigin=MP&selDestination=NP&", screens[6]);
            Assert.True(Phone.Logged("Schedule", "Metropark - Newark Penn Station"));
        }
    }
}
