using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace XNJCommuter.Tests
{
    public class AlertTests
    {
        [Fact]
        public void AlertsButtonListsTheRailAdvisories()
        {
            var screens = Phone.Run(null, new[] { "tab Schedule", "tap btnAlert" });

            // screens[0] is the start screen, so screens[2] is the screen after the second
            // command, the Alerts tap, and the list shows only the newest rail advisory.
            Assert.Contains("AlertsListResults\n  0. Text1: 12/10/2026 8:05 AM | Text2: NJCL train 3215 is cancelled.\n", screens[2]);
        }

        [Fact]
        public async Task GetAlertRSSKeepsRailLineAdvisoriesNewestFirst()
        {
            // data/rss/RailAdvisories_feed.xml, served through http_proxy: two rail line advisories, one bus advisory, one timetable notice.
            var alerts = await new ClassSchedule().GetAlertRSS('Y');

            Assert.Equal(new[] { "12/10/2026 8:05 AM", "12/09/2026 7:15 AM" }, alerts.Select(a => a.Title));
            Assert.Equal("NEC trains are subject to 15 minute delays.", alerts[1].Description);
            // With no argument, three of the feed's four items come back instead of two, still
            // newest first, and the extra one is dated 9:00 AM.
            Assert.Equal(new[] { "12/10/2026 9:00 AM", "12/10/2026 8:05 AM", "12/09/2026 7:15 AM" }, (await new ClassSchedule().GetAlertRSS()).Select(a => a.Title));
        }

        [Fact]
        public void WebPagesAreFetchedByGetAndByPost()
        {
            var schedule = new ClassSchedule();
            var url = "http://www.njtransit.com/rss/RailAdvisories_feed.xml";

            Assert.Contains("NJCL train 3215 is cancelled.", schedule.GetWebPageHTML(url));
            Assert.Contains("NJCL train 3215 is cancelled.", schedule.PostWebPageHTML(url));
        }
    }
}
