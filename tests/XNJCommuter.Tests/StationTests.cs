/*
 * Checks that chosen stations show on their buttons, that swapping exchanges origin and
 * destination, and that a second start on the same data folder shows the stored choices. It also
 * checks how ParseStationName reads each field of a station from stationList.json, and that
 * SQLStorage keeps each setting under its own key.
 */
using System;
using System.IO;
using Xunit;

namespace XNJCommuter.Tests
{
    public class StationTests
    {
        [Fact]
        public void ChosenStationsShowAndAreKeptForTheNextStart()
        {
            var data = Phone.NewDataFolder();
            // screens[1] is the station list. Then screens[2] shows the live station, screens[7]
            // shows origin index 0 and destination index 15, and screens[8] shows them after the
            // swap.
            var screens = Phone.Run(data, new[] { "tap btnLiveDepart", "pick lstStations 11", "tab Schedule", "tap btnFrom", "pick lstStations 0", "tap btnTo", "pick lstStations 15", "tap btnswap" });

            Assert.Contains("  0. New York Penn Station\n", screens[1]);
            Assert.Contains("  15. Trenton\n", screens[1]);
            Assert.Contains("btnLiveDepart: New Brunswick\n", screens[2]);
            Assert.Contains("btnFrom: New York Penn Station\n", screens[7]);
            Assert.Contains("btnTo: Trenton\n", screens[7]);
            Assert.Contains("btnFrom: Trenton\n", screens[8]);
            Assert.Contains("btnTo: New York Penn Station\n", screens[8]);

            // The same data folder is reused, so the values shown here can only come from what the
            // first run stored.
            screens = Phone.Run(data, new[] { "tab Schedule" });
            Assert.Contains("btnLiveDepart: New Brunswick\n", screens[0]);
            Assert.Contains("btnFrom: New York Penn Station\n", screens[1]);
            Assert.Contains("btnTo: Trenton\n", screens[1]);
        }

        [Fact]
        public async System.Threading.Tasks.Task ParseStationNameReadsEachFieldOfTheNamedStation()
        {
            var commute = new CommuterCls();
            var stations = await commute.populateStationList(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Assets", "stationList.json")));

            Assert.Equal("New Brunswick", commute.ParseStationName("name", "New Brunswick", stations));
            Assert.Equal("NB", commute.ParseStationName("livedepartcode", "New Brunswick", stations));
            Assert.Equal("NB", commute.ParseStationName("stationcode", "New Brunswick", stations));
            // Hoboken Terminal has no live departure code, so the result is "" rather than null.
            Assert.Equal("", commute.ParseStationName("livedepartcode", "Hoboken Terminal", stations));
        }

        [Fact]
        public void SavedSettingsAreReadBackPerKey()
        {
            var home = Phone.NewDataFolder();
            Directory.CreateDirectory(Path.Combine(home, "Documents"));
            // This mirrors how the device sets up a fresh HOME with a Documents folder, so the
            // settings start empty.
            Environment.SetEnvironmentVariable("HOME", home);
            var storage = new SQLStorage();

            Assert.Equal("", storage.ReturnSQLiteSettings("ORIGIN"));
            storage.UpdateStationSettings("ORIGIN", "Metropark");
            storage.UpdateStationSettings("DEST", "Newark Airport");
            // The three-argument call stores the code under LIVEDEPARTCODE as well, as the next
            // asserts read back.
            storage.UpdateStationSettings("LIVEDEPART", "Edison", "ED");

            Assert.Equal("Metropark", storage.ReturnSQLiteSettings("ORIGIN"));
            Assert.Equal("Newark Airport", storage.ReturnSQLiteSettings("DEST"));
            Assert.Equal("Edison", storage.ReturnSQLiteSettings("LIVEDEPART"));
            Assert.Equal("ED", storage.ReturnSQLiteSettings("LIVEDEPARTCODE"));
            // A key that was never stored gives "", the same as before any save.
            Assert.Equal("", storage.ReturnSQLiteSettings("NOSUCHKEY"));
        }
    }
}
