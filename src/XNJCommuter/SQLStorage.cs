/*
 * Stores the app's settings in a local SQLite file and exchanges data with cloud table storage.
 * Each local settings call opens the CommuterDB file in the personal folder through
 * CreateDBConnection. That call creates the stnSetting and AzureSettings tables if they are
 * missing and seeds one stnSetting row tagged "StationToFromNames". Reads and updates then target
 * that single row by column. Remotely, the class fetches a station's departure JSON by key,
 * inserts per-device preference rows, and triggers a remote web job with Basic credentials taken
 * from environment variables.
 */
using System;
using System.Net;
using System.Text;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Table;
using Newtonsoft.Json;
using System.Threading.Tasks;
using Android.Database;
using Android.Database.Sqlite;
using System.IO;
using Android.Content;

namespace XNJCommuter
{
	public class SQLStorage
	{


		private const string CommuterSQLiteDBName = "CommuterDB";
		private const int DatabaseVersion = 3;



		/// <summary>
		/// Runs on every settings call. Both CREATE statements use IF NOT EXISTS, so repeating them
		/// is harmless. If a step throws, the exception is swallowed and the open handle is still
		/// returned.
		/// </summary>
		private SQLiteDatabase CreateDBConnection()
		{
			var CommuterSQLiteDB = SQLiteDatabase.OpenOrCreateDatabase(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), CommuterSQLiteDBName), null);
			string CreateSQLStmt;
			try
			{
				if (CommuterSQLiteDB != null)
				{
					CreateSQLStmt = "CREATE Table IF NOT EXISTS stnSetting " +
						"(_ID INTEGER PRIMARY KEY, " +
						"settingDesc TEXT, " +
						"stationFromName TEXT, " +
						" stationToName TEXT, stationLiveDepartCode TEXT, stationLiveDepartName TEXT) " ;
					CommuterSQLiteDB.ExecSQL (CreateSQLStmt);
				}

				if (CommuterSQLiteDB != null)
				{
						CreateSQLStmt = "CREATE Table IF NOT EXISTS AzureSettings " +
							"(_ID INTEGER PRIMARY KEY, " +
							"DEPARTSTATION TEXT, " +
							"StationJSON TEXT) " ;
						CommuterSQLiteDB.ExecSQL (CreateSQLStmt);
				}


				// Seeds only when the count finds no tagged row, so repeated connections keep a
				// single settings row.
				if (this.ReturnSQLiteCount(CommuterSQLiteDB,"StationToFromNames") == 0)
				{
					this.InitialStationSettings(CommuterSQLiteDB);
				}

				return CommuterSQLiteDB;
			}
			catch (Exception e)
			{
				return CommuterSQLiteDB;
			}


		}

		/// <summary>
		/// Inserts row _ID 1 with empty station fields. A second insert with the same primary key
		/// does not add a row.
		/// </summary>
		public void InitialStationSettings(SQLiteDatabase db)
		{
			var values = new ContentValues();

			try
			{
				values.Put("_ID", 1);
				values.Put("settingDesc", "StationToFromNames");
				values.Put("stationFromName", "");
				values.Put("stationToName", "");
				values.Put ("stationLiveDepartCode", "");
				values.Put ("stationLiveDepartName", "");

				db.Insert("stnSetting", null, values);
			}

			catch (Exception e)
			{
			
			}


		}

		//This function updates the station settings for from and to station names
		public void UpdateStationSettings(string stnToFrom, string stnName, String stnCode = "")
		{

			try
			{
				var CommuterSQLiteDB = CreateDBConnection();
				var values = new ContentValues();

				// ORIGIN and DEST set one column each, and LIVEDEPART sets both the code and the
				// name. Any other key leaves values empty, and the update then throws inside the
				// try, which swallows the error.
				if (stnToFrom == "ORIGIN")
				{
					values.Put("stationFromName", stnName);
				}

				else if (stnToFrom == "DEST")
				{
					values.Put("stationToName", stnName);
				}

				else if (stnToFrom == "LIVEDEPART")
				{
					values.Put("stationLiveDepartCode", stnCode);
					values.Put ("stationLiveDepartName", stnName);
				}

				// Matches the tagged row through a bound argument. If seeding failed, no row
				// matches and nothing changes.
				String whereClause = "settingDesc=?";
				String[] whereClauseArgs = new String[] {"StationToFromNames" };
				CommuterSQLiteDB.Update("stnSetting", values, whereClause, whereClauseArgs);
				

			}
			catch
			{
			}

		}

		//This function reads the station settings for from and to station names

		public string ReturnSQLiteSettings(string stnToFrom)
		{
			try
			{
					
				var CommuterSQLiteDB = CreateDBConnection();
				string columnName = "";
				// An unrecognised key leaves columnName empty, so the statement becomes "SELECT
				// from …", fails, and the catch returns an empty string.
				if (stnToFrom == "ORIGIN")
				{
					columnName = "stationFromName";
				}
					
				else if (stnToFrom == "DEST")
				{
					columnName = "stationToName";
				}	
				else if (stnToFrom == "LIVEDEPART")
				{
					columnName = "stationLiveDepartName";
				}
				else if (stnToFrom == "LIVEDEPARTCODE")
				{
					columnName = "stationLiveDepartCode";
				}

				var selectSQLStmt = "SELECT " + columnName + " from stnSetting where settingDesc = 'StationToFromNames'";

				ICursor cursor = CommuterSQLiteDB.RawQuery(selectSQLStmt, null);
				// Only the first matching row is read, and no row gives an empty string.
				if (cursor.MoveToFirst())
				{
					return cursor.GetString(0);

				}
				return "";
			}
			catch
			{
				return "";

			}


		}

		/// <summary>
		/// Returns 0 when the query yields no row or throws, which makes CreateDBConnection seed
		/// again.
		/// </summary>
		public int ReturnSQLiteCount(SQLiteDatabase db, String settingDescVal)
		{

				try
				{

					var selectSQLStmt = "SELECT count(*) from stnSetting where settingDesc = 'StationToFromNames'";
				ICursor cursor = db.RawQuery(selectSQLStmt, null);
					if (cursor.MoveToFirst())
					{
						return cursor.GetInt(0);
					}
					else
						return 0;
				}

				catch
				{
						return 0;
				}
		}

		public void CreateSQLiteCOnnection()
		{
			string dbPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), CommuterSQLiteDBName);
		}

		public string FindNumberRecords()
		{
			try
			{
				string dbPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), CommuterSQLiteDBName);
				return "0";
			}
			catch (Exception)
			{
				return "-1";
			}
		}

		public class stnSettings1
		{
			public string StationTo { get; set; }
			public string StationName { get; set; }

			public override string ToString()
			{
				return string.Format(
					"StationTo={0}, " +
					"StationName={1}]",
					StationTo, StationName);
			}

		}

		//Database using Azure for Live Departing Station List
		public class AzureLiveDepartTableEntity : TableEntity
		{
			/// <summary>
			/// The departure JSON text that GetAzureWebResponse hands back.
			/// </summary>
			public string stnJSON { get; set; }

			/// <summary>
			/// Sets only PartitionKey from id, and leaves RowKey unset.
			/// </summary>
			public AzureLiveDepartTableEntity(int id, string stnJSON)
			{
				this.stnJSON = stnJSON;
				this.PartitionKey = id.ToString(); //sets Patition Key for the table entity
			}

			/// <summary>
			/// The parameterless constructor lets the table SDK build entities from retrieved rows.
			/// </summary>
			public AzureLiveDepartTableEntity()
			{

			}

		}


		/// <summary>
		/// Looks up one entity with the station code as partition key and "0" as row key. A missing
		/// entity gives an empty string, and any exception is printed and gives null.
		/// </summary>
		public async Task<String> GetAzureWebResponse(String stnCode="")
		{
			try
			{
				var stnJSON ="";

				var storageAccount = CloudStorageAccount.Parse(Environment.GetEnvironmentVariable("AZURE_STORAGE_CONNECTION_STRING") ?? "DefaultEndpointsProtocol=https;AccountName=<storage-account-name>;AccountKey=<storage-account-key>");

				// Create a table client for interacting with the table service
				CloudTableClient tableClient = storageAccount.CreateCloudTableClient();

				CloudTable table = tableClient.GetTableReference("njtransit");



				TableOperation retrieveOperation = TableOperation.Retrieve<AzureLiveDepartTableEntity>(stnCode, "0");

				TableResult retrievedResult = await table.ExecuteAsync(retrieveOperation);

				// Result is null when no entity exists, so stnJSON stays empty.
				if (retrievedResult.Result != null)
					stnJSON = ((AzureLiveDepartTableEntity)retrievedResult.Result).stnJSON;

				return stnJSON;


			}

			catch (Exception e)
			{
				Console.WriteLine(e.Message);
				return null;

			}


		}


		//Run the azure web job to refresh the Azure Storage Entry
		public String RunAzureWebJob()
		{
			try
			{
				// The user and password are joined as "user:password", ASCII-encoded and
				// Base64-encoded into a Basic header. An unset variable adds empty text.
				String usrName = Environment.GetEnvironmentVariable("AZURE_WEBJOB_USER");
				String pwd = Environment.GetEnvironmentVariable("AZURE_WEBJOB_PASSWORD");
				String job = "NJAlertsFetchJob";

				//base64encode the username and password
				var svcCredentials = System.Convert.ToBase64String (
					System.Text.ASCIIEncoding.ASCII.GetBytes (
						usrName + ":" + pwd));

				var authHeader = string.Format ("Basic {0}", svcCredentials);

				// Sends a POST with no body to the job's run endpoint. The response text is
				// returned, or null after any error, which is only printed.
				System.Net.WebRequest request = System.Net.WebRequest.Create ("https://commuter-webjobs.example/api/triggeredwebjobs/" + job + "/run");
				request.Method = "POST";
				request.ContentLength = 0;

				request.Headers ["Authorization"] = authHeader;

				System.Net.WebResponse response = request.GetResponse ();

				StreamReader readFromStrm = new StreamReader(response.GetResponseStream());
				string HTMLsource = readFromStrm.ReadToEnd();

				readFromStrm.Close();
				response.Close();
				return HTMLsource;

			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);

			}
			return null;

		}



		//Database using Azure for Select Alert Line Preferences per user
		public class AzureLiveDepartUserEntity : TableEntity
		{
			/// <summary>
			/// The preference value stored for the page named by RowKey.
			/// </summary>
			public string NJCommuterValue { get; set; }
			public string HasWearDevice { get; set; }

			/// <summary>
			/// The device id is the partition key and the page id the row key, giving one row per
			/// device and page. HasWearDevice defaults to "N".
			/// </summary>
			public AzureLiveDepartUserEntity(string DeviceID, string NJCommuterPageID, string StnName , string WearDevicePresent="N")
			{
				this.PartitionKey = DeviceID; //sets Patition Key for the table entity
				this.RowKey = NJCommuterPageID;
				this.NJCommuterValue = StnName;
				this.HasWearDevice = WearDevicePresent;

			}

			public AzureLiveDepartUserEntity()
			{

			}

		}



		/// <summary>
		/// As async void, it cannot be awaited, so callers never see when it finishes or whether it
		/// failed. It creates the table on first use, then inserts the row. An existing row for the
		/// same device and page makes the insert fail, and that error is only printed.
		/// </summary>
		public async void SaveAzureUserStation_LiveDepart(AzureLiveDepartUserEntity userEntity)
		{

			try
			{

				var storageAccount = CloudStorageAccount.Parse(Environment.GetEnvironmentVariable("AZURE_STORAGE_CONNECTION_STRING") ?? "DefaultEndpointsProtocol=https;AccountName=<storage-account-name>;AccountKey=<storage-account-key>");

				// Create a table client for interacting with the table service
				CloudTableClient tableClient = storageAccount.CreateCloudTableClient();
				CloudTable table = tableClient.GetTableReference("njuserprefs");

				await table.CreateIfNotExistsAsync();


				// create new user entry
				await table.ExecuteAsync(TableOperation.Insert(userEntity));


			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);

			}
		}



	}


}
