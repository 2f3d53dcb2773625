// Stand-in for NJ Transit's servers, given a data folder DATA and a port (default 8642):
// the web job creates the tables njtransit and njuserprefs in the storage account of AZURE_STORAGE_CONNECTION_STRING
// and stores each DATA/departures/CODE.json as PartitionKey CODE, RowKey "0", stnJSON = the file's text;
// the website, on 127.0.0.1 and reached as the app's http_proxy, serves the files under DATA by URL path, whatever the host or method.
using System;
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.FileProviders;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Table;

var data = Path.GetFullPath(args[0]);
var port = args.Length > 1 ? args[1] : "8642";

var tables = CloudStorageAccount.Parse(Environment.GetEnvironmentVariable("AZURE_STORAGE_CONNECTION_STRING")).CreateCloudTableClient();
await tables.GetTableReference("njuserprefs").CreateIfNotExistsAsync();
var njtransit = tables.GetTableReference("njtransit");
await njtransit.CreateIfNotExistsAsync();
var departures = Path.Combine(data, "departures");
foreach (var file in Directory.Exists(departures) ? Directory.GetFiles(departures, "*.json") : new string[0])
{
    var entity = new DynamicTableEntity(Path.GetFileNameWithoutExtension(file), "0");
    entity.Properties["stnJSON"] = new EntityProperty(File.ReadAllText(file));
    await njtransit.ExecuteAsync(TableOperation.InsertOrReplace(entity));
}

var app = WebApplication.Create();
app.Use((context, next) => { context.Request.Method = "GET"; return next(); }); // a page answers a postback as it answers a GET
app.UseStaticFiles(new StaticFileOptions { FileProvider = new PhysicalFileProvider(data), ServeUnknownFileTypes = true });
app.Run("http://127.0.0.1:" + port);
