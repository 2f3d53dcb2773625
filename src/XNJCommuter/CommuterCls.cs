/*
 * Shared helpers for the commuter app. They cover a time-of-day greeting, lookups in
 * pipe-delimited station records, and departure data fetched as JSON through SQLStorage and
 * deserialised with Json.NET. They also read and write text files in the personal folder. Beside
 * them sit the data shapes those helpers fill: station and departure lists matching a JSON "data"
 * array, a flat departure record, a comparer on X, and the two alert item types used by
 * ClassSchedule. ListDistinctEndStations chains the storage fetch, deserialisation and
 * ReturnDepartureData into one call.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Collections.Generic;
using XNJCommuter.Droid;
using System.Linq;


namespace XNJCommuter
{
	public class CommuterCls
	{
		public CommuterCls()
		{

		}


		/// <summary>
		/// Hours 0–11 give morning, 12–17 afternoon, and 18–23 evening, so 17:59 is afternoon and
		/// 18:00 is evening.
		/// </summary>
		public string GetTimeGreeting()
		{
			String strGreeting = "";

			TimeSpan h = DateTime.Now.TimeOfDay;
			
			if (h.Hours < 12)		//0 - 12 Morning
			{
				strGreeting = "Good Morning";
			}
			else
			{
				if (h.Hours >= 12 && h.Hours<18)	//12-18 Afternoon
				{
					strGreeting = "Good Afternoon";
				}
				else
				{
					strGreeting = "Good Evening";	//18 - 24 Evening
				}
			}

			return strGreeting;


		}

		/// <summary>
		/// Returns a fixed name in a task that is already complete.
		/// </summary>
		public async Task<String> GetStationListFileName()
		{

			return "stationList.json";
		}



		/// <summary>
		/// Each record name is split on '|': field 1 is the display name compared with StationName,
		/// field 0 the live-departure code, and field 3 the station code. For example, "A|B|C|D"
		/// with StationName "B" and "stationcode" returns "D". An unknown field key, no match, a
		/// null list, or a record with too few parts gives an empty string; the last two are caught
		/// as exceptions.
		/// </summary>
		public string ParseStationName(string ParseField, string StationName, StnListResponse listStation)
		{
			String fieldValue = "";
			try {
				foreach (StationList entry in listStation.data) {
					String station_Name = entry.name.Split ('|') [1];

					if (ParseField == "name") {
						fieldValue = entry.name.Split ('|') [1];
					}
					if (ParseField == "livedepartcode") {
						fieldValue = entry.name.Split ('|') [0];
					}
					if (ParseField == "stationcode") {
						fieldValue = entry.name.Split ('|') [3];
					}

					if (station_Name == StationName) {
						return fieldValue;
					}
				}
				return "";
			}
			catch {
				return "";
			}	


		}

		public async Task<StnListResponse> populateStationList(String JSONresponse)
		{
			// Json.NET runs before the try, so malformed JSON throws to the caller instead of
			// producing null.
			StnListResponse  JSNReturnListStation = JsonConvert.DeserializeObject<StnListResponse>(JSONresponse);
			try
			{
				 return JSNReturnListStation;

			}
			catch
			{
				return null;

			}


		}


		/// <summary>
		/// Fetches the stored departure JSON for the station and collects every departure's
		/// destination title. Duplicates are removed in first-seen order, so titles X, Y, X give X,
		/// Y. If deserialisation yields null, ReturnDepartureData returns null, the foreach below
		/// then throws, and the catch returns null.
		/// </summary>
		public async Task<List<String>> ListDistinctEndStations(String LiveDepartStnCode)
		{
			
			try
			{
				SQLStorage sqlStorage = new SQLStorage();
				string JSONresponse = "";

				JSONresponse = await sqlStorage.GetAzureWebResponse(LiveDepartStnCode);

				DepartData JSNReturnDepartList = await populateDepartTimeList (JSONresponse);
				List<string> DirectionEndStn = ReturnDepartureData (JSNReturnDepartList, "STATIONNAME","");

				List<string> stringList = new List<string>();

				foreach(String stnName in DirectionEndStn)
				{
					if(!(stringList.Contains(stnName)))
					{
						stringList.Add(stnName);

					}
				}

				return stringList;

			}
			catch (Exception e)
			{
				return null;

			}

		}



		public async Task<DepartData> populateDepartTimeList(String JSONresponse)
		{
			// Unlike populateStationList, parse errors here are caught and yield null.
			try
			{
				DepartData  JSNReturnDepartList = JsonConvert.DeserializeObject<DepartData>(JSONresponse);
				return JSNReturnDepartList;

			}
			catch
			{
				return null;

			}


		}


		/// <summary>
		/// An empty DirectionStn returns every entry's title. Otherwise only entries whose title
		/// equals DirectionStn are returned, each as "time|status|train|track|line". The title is
		/// the Station text before the first '&amp;', so "A&amp;b" matches "A". A null list or a
		/// null field in any entry makes the whole call return null.
		/// </summary>
		public List<string> ReturnDepartureData(DepartData DepartureTimeList, String DataElement, String DirectionStn="")
		{
			try
			{
				List<String> listDepartTimes = new List<String>();
				// One record is overwritten for each entry. Only strings built from it are added
				// to the list, so the results share nothing.
				DepartEndStations departEntry = new DepartEndStations();
				
				foreach (DepartureTiming entry in DepartureTimeList.data) {
					
					departEntry.Title = entry.Station.ToString().Split('&')[0];
					departEntry.Description = entry.Station.ToString();
					departEntry.DepartTime = entry.DepartTime.ToString();
					departEntry.DepartStatus = entry.Status.ToString();
					departEntry.DepartTrack = entry.Track.ToString();
					departEntry.DepartTrainNo = entry.TrainNo.ToString();
					departEntry.DepartTransitLine = entry.TransitLine.ToString();

					if (DirectionStn == "") {
						listDepartTimes.Add(departEntry.Title);
					}
					else if(DirectionStn != "" && DirectionStn == departEntry.Title) {
						listDepartTimes.Add(departEntry.DepartTime + "|" + departEntry.DepartStatus + "|" + departEntry.DepartTrainNo + "|" +
							departEntry.DepartTrack + "|" + departEntry.DepartTransitLine);
					}
				}

				return listDepartTimes;

			}

			catch  
			{
				
			}

			return null;
			

		}


		//This function will store the API response into the given file
		public void  WriteToFile (String FileName, string response)
		{
			// The folder and file name are joined by plain concatenation, so FileName needs a
			// leading separator to land inside the folder. An existing file is overwritten, and a
			// newline is added after the response.
			string path = System.Environment.GetFolderPath (System.Environment.SpecialFolder.Personal);

			using (StreamWriter outputFile = new StreamWriter(path + FileName))
			{
				outputFile.WriteLine(response);

			}

		}

		/// <summary>
		/// Builds the same concatenated path as WriteToFile. Any error, including a missing file,
		/// returns an empty string.
		/// </summary>
		public String ReadFromFile(String FileName)
		{
			try
			{
				string path = System.Environment.GetFolderPath (System.Environment.SpecialFolder.Personal);

				using (StreamReader readFile = new StreamReader(path + FileName))
				{
					String lines = readFile.ReadToEnd();

					return lines;

				}
			}

			catch(Exception e)
			{
				return "";

			}
		

		}

	}

	//This class is for Station names and LiveDepart Name, Code
	public class StationList
	{
		private string _name;


		/// <summary>
		/// Holds the pipe-delimited station record that ParseStationName splits.
		/// </summary>
		public string name
		{
			get
			{
				return _name;
			}

			set
			{
				_name = value;
			}

		}

		public String NameValue { get; set; }

	}

	public class StnListResponse
	{

		/// <summary>
		/// Matches a JSON object whose "data" array holds the station records.
		/// </summary>
		public List<StationList> data { get; set; }
	}


	//This class is for the departure time results
	public class DepartureTiming
	{
		public String Status { get; set; }
		public String Track { get; set; }
		public String TransitLine { get; set; }
		public String TrainNo { get; set; }
		/// <summary>
		/// The text before the first '&amp;' becomes the destination title in ReturnDepartureData.
		/// </summary>
		public String Station { get; set; }
		public String DepartTime { get; set; }
	}

	public class DepartData
	{

		public List<DepartureTiming> data { get; set; }
	}

	public class DepartEndStations
	{

		public string Title { get; set; }
		public string Description { get; set; }
		public String DepartTime { get; set; }
		public String DepartTrack { get; set; }
		public String DepartStatus { get; set; }
		public String DepartTrainNo { get; set; }
		public String DepartTransitLine { get; set; }
	}

	//This class is for ordering a list to bind it to the listview
	public class OrderBy : IComparable
	{
		private int x;
		private int y;

		public int X
		{
			get
			{
				return x;
			}
			set
			{
				x = value;
			}
		}

		public int Y
		{
			get
			{
				return y;
			}
			set
			{
				y = value;
			}
		}

		public OrderBy(int argx, int argy)
		{
			x = argx;
			y = argy;
		}

		/// <summary>
		/// Orders by X only, and Y plays no part. A null or non-OrderBy argument returns 1, placing
		/// this instance after it.
		/// </summary>
		public int CompareTo(object obj)
		{
			int result = 1;
			if (obj != null && obj is OrderBy)
			{
				OrderBy orderDate = obj as OrderBy;
				result = this.X.CompareTo(orderDate.X);
			}

			return result;
		}

		/// <summary>
		/// Returns 1 if either side is null, otherwise compares by X; X=3 against X=5 gives -1.
		/// </summary>
		public static int Compare(OrderBy x, OrderBy y)
		{
			int result = 1;

			if (x != null && y != null)
			{
				result = x.CompareTo(y);
			}

			return result;
		}
	}

	//This class is for Alerts, Complaints and RSS feeds
	public class AlertsFeedItem
	{
		public AlertsFeedItem()
		{
		}

		public string Title { get; set; }
		public string Link { get; set; }
		/// <summary>
		/// Stays at the default DateTime when the feed item has no pubDate.
		/// </summary>
		public DateTime PubDate { get; set; }
		public string GUID { get; set; }
		public string Description { get; set; }
	}

	public class Alert2Line
	{
		public Alert2Line()
		{
		}

		/// <summary>
		/// GetAlertRSS parses this title as a date to sort the alerts.
		/// </summary>
		public string Title { get; set; }
		public string Description { get; set; }
	}




}
