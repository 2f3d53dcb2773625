/*
 * Tests live departures against NB.json, whose times are shifted around the current clock. It
 * covers choosing a direction and then seeing that direction's trains on the phone, and a station
 * that returns no trains. It also checks how CommuterCls turns a station's DepartData into
 * direction names or train rows. Separately, it checks that saving the same Azure user entry twice
 * is reported as a conflict.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace XNJCommuter.Tests
{
    public class DepartureTests
    {
        [Fact]
        public void ShowsTheDirectionsThenTheTrainsOfOne()
        {
            // data/departures/NB.json, its "1:00" trains 5 hours before now (gone) and its "12:59" ones 5 hours after (still to come):
            // the app's clock and the train times are on the 12-hour clock, without AM/PM.
            string gone = DateTime.Now.AddHours(-5).ToString("h:mm"), toCome = DateTime.Now.AddHours(5).ToString("h:mm");
            // Stores the edited NB.json as station NB's departures in the Azure table, so the app
            // reads these shifted times instead of the served file.
            Phone.Departures("NB", File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "../../../data/departures/NB.json"))
                .Replace("\"1:00\"", $"\"{gone}\"").Replace("\"12:59\"", $"\"{toCome}\""));
            // screens[k] follows command k: station 11 is New Brunswick, screens[4] and screens[6]
            // show the trains towards each direction, screens[7] follows the back button, and
            // screens[10] is station 15 once it is asked for its departures.
            var screens = Phone.Run(null, new[] { "tap btnLiveDepart", "pick lstStations 11", "tap btnShowDepartTime", "pick ListEndStations 0",
                "tap txtShowEndStation", "pick ListEndStations 1", "tap ImgBackbutton", "tap btnLiveDepart", "pick lstStations 15", "tap btnShowDepartTime" });

            Assert.Contains("ListEndStations\n  0. New York Penn Station\n  1. Trenton\ntxtShowEndStation", screens[3]);
            var trains = screens[4].Split('\n').Where(l => l.Contains("Train ")).ToList();
            Assert.Contains("txtShowEndStation: towards New York Penn Station\n", screens[4]);
            Assert.DoesNotContain("ListEndStations", screens[4]);
            // Seven train lines are shown towards New York Penn. The train five hours past is
            // listed first with no status part, and the train still to come shows On Time.
            Assert.Equal(7, trains.Count);
            Assert.Equal(gone + " | Train 3801 | Transit Line Northeast Corrdr on Track 1", trains[0]);
            Assert.Equal(toCome + " | On Time | Train 3802 | Transit Line Northeast Corrdr on Track 3", trains[1]);
            Assert.Contains("ListEndStations\n  0. New York Penn Station", screens[5]);
            Assert.DoesNotContain("Train ", screens[5]);
            Assert.Contains(toCome + " | Delayed | Train 3902 | Transit Line Northeast Corrdr on Track 3", screens[6]);
            Assert.Contains("LiveDepartActivity", screens[7]);
            Assert.Contains("ListEndStations\n  0. No Trains at this time\n", screens[10]);
            Assert.True(Phone.Logged("LiveDepart", "New Brunswick"));
        }

        [Fact]
        public void SavingTheSameUserEntryTwiceReportsTheFailure()
        {
            var output = new StringWriter();
            Console.SetOut(output);
            // GUIDs in both keys make this entry new on each run, so the first save succeeds and
            // only the second one clashes.
            var entry = new SQLStorage.AzureLiveDepartUserEntity("device-" + Guid.NewGuid(), "LiveDepart", "Metuchen " + Guid.NewGuid());

            new SQLStorage().SaveAzureUserStation_LiveDepart(entry);
            Assert.True(Phone.Logged("LiveDepart", entry.NJCommuterValue));
            new SQLStorage().SaveAzureUserStation_LiveDepart(entry);
            // The conflict is written to the console at some later point, so this polls the
            // captured output for up to 10 seconds (50 × 200 ms).
            for (int i = 0; i < 50 && !output.ToString().Contains("Conflict"); i++) Thread.Sleep(200);

            Assert.Contains("Conflict", output.ToString());
        }

        [Fact]
        public void ReturnDepartureDataListsDirectionsOrTheRowsOfOne()
        {
            var trains = new DepartData { data = new List<DepartureTiming> {
                new DepartureTiming { Station = "Newark Airport&#9992", DepartTime = "7:05", Status = "On Time", TrainNo = "3211", Track = "2", TransitLine = "NEC" },
                new DepartureTiming { Station = "Trenton", DepartTime = "7:15", Status = "Delayed", TrainNo = "3850", Track = "1", TransitLine = "NEC" } } };
            var commute = new CommuterCls();

            // With STATIONNAME the result is one entry per station with "&#9992" removed. With
            // STATIONTIME and a station name, each of that station's trains becomes a row joined
            // by "|": time, status, train, track, line.
            Assert.Equal(new[] { "Newark Airport", "Trenton" }, commute.ReturnDepartureData(trains, "STATIONNAME", ""));
            Assert.Equal(new[] { "7:15|Delayed|3850|1|NEC" }, commute.ReturnDepartureData(trains, "STATIONTIME", "Trenton"));
            // Null departure data gives a null result, not an empty list.
            Assert.Null(commute.ReturnDepartureData(null, "STATIONNAME", ""));
        }

        [Fact]
        public async Task ListDistinctEndStationsIsNullForAStationWithNoAnswer()
        {
            // For the code XX the result is null rather than an empty list.
            Assert.Null(await new CommuterCls().ListDistinctEndStations("XX"));
        }
    }
}
