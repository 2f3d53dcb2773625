using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Table;

namespace XNJCommuter.Tests
{
    // Drives the app through the console device (stubs/Device), as a user does from the start command.
    static class Phone
    {
        // Starts the device on the data folder (a fresh one if none), types the commands, one a line,
        // and returns the screens it printed: the first after the start, then one after each command.
        public static string[] Run(string data, string[] commands, params string[] options)
        {
            // Device.dll is run from the test output folder, with standard input and output
            // redirected so commands go in and screens come out.
            var start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true };
            foreach (var arg in new[] { Path.Combine(AppContext.BaseDirectory, "Device.dll"), "--data", data ?? NewDataFolder() }.Concat(options))
                start.ArgumentList.Add(arg);
            using var device = Process.Start(start);
            // All commands go in at once and input is then closed. The device's read loop ends at
            // end of input and the process exits, so ReadToEnd returns; left open, it would wait
            // forever.
            device.StandardInput.Write(string.Concat(commands.Select(c => c + "\n")));
            device.StandardInput.Close();
            var output = device.StandardOutput.ReadToEnd();
            device.WaitForExit();
            // Every screen starts with "== ", so entry 0 is the start screen and entry k follows
            // command k. A command the device rejects prints no screen, which shifts every later
            // index.
            return output.Split("== ", StringSplitOptions.RemoveEmptyEntries);
        }

        public static string NewDataFolder() => Directory.CreateTempSubdirectory("device").FullName;

        static CloudTable Table(string name) =>
            CloudStorageAccount.Parse(Environment.GetEnvironmentVariable("AZURE_STORAGE_CONNECTION_STRING")).CreateCloudTableClient().GetTableReference(name);

        // Stores a station's departures in the Azure table "njtransit", as NJ Transit's web job does.
        public static void Departures(string code, string json)
        {
            // The same PartitionKey, RowKey "0" and stnJSON property the njtransit stub writes, so
            // InsertOrReplace overwrites the stub's copy for that code.
            var entity = new DynamicTableEntity(code, "0");
            entity.Properties["stnJSON"] = new EntityProperty(json);
            Table("njtransit").ExecuteAsync(TableOperation.InsertOrReplace(entity)).Wait();
        }

        // Waits for the app's log entity in the Azure table "njuserprefs" with that RowKey and value.
        public static bool Logged(string rowKey, string value)
        {
            var table = Table("njuserprefs");
            var query = new TableQuery<DynamicTableEntity>().Where(TableQuery.CombineFilters(
                TableQuery.GenerateFilterCondition("RowKey", QueryComparisons.Equal, rowKey), TableOperators.And,
                TableQuery.GenerateFilterCondition("NJCommuterValue", QueryComparisons.Equal, value)));
            // Polls up to 50 times, 200 ms apart (about 10 s), so an entity written after this
            // call starts still counts.
            for (int i = 0; i < 50; i++, Thread.Sleep(200))
                if (table.ExecuteQuerySegmentedAsync(query, null).Result.Results.Any()) return true;
            return false;
        }
    }
}
