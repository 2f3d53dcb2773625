/*
 * Shows either a timetable or a live departures page in a web view, chosen by the SourcePage extra
 * of the starting intent. For MainPage, the origin and destination names are converted to station
 * codes using a station list parsed from a JSON asset. Both codes then build the schedule URI. For
 * LiveDepart, the station code arrives ready in the intent. Any other SourcePage value sets no
 * layout at all.
 */
using Android.App;
using Android.OS;
using Android.Webkit;
using System.IO;

namespace XNJCommuter.Droid
{
    /// <summary>
    /// NoHistory keeps this activity off the back stack once the user leaves it.
    /// </summary>
    [Activity (Label = "schedule", NoHistory = true)]			
	public class ScheduleActivity : Activity 
	{
        CommuterCls clsStation = new CommuterCls();
        StnListResponse listStation;

        protected override async void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
            
            // Any exception, including one from the awaited loads, is caught and ignored, and the
            // screen stays as far as it got.
            try
			{
                //setup webView to show schedule
                var SourcePage = Intent.GetStringExtra("SourcePage");
                if (SourcePage == "MainPage")
                {
                    var stnOrigin = Intent.GetStringExtra("StnOrigin");
                    var stnDest = Intent.GetStringExtra("StnDest");

                    string jsonFileName = await clsStation.GetStationListFileName();
                    StreamReader sr = new StreamReader(Assets.Open(jsonFileName));
                    string jsonNJT = sr.ReadToEnd();

                    // The field starts null on each new instance, so this first pass always parses
                    // the JSON. The check only skips parsing when a list is already held.
                    listStation = (listStation == null) ? await clsStation.populateStationList(jsonNJT) : listStation;

                    ClassSchedule clsSchedule = new ClassSchedule();
                    string strCodeFrom = "", strCodeDest = "", url = "";
                 
                    // Both names are looked up with the "stationcode" key against the same parsed
                    // list, so both codes come from one source.
                    strCodeFrom = clsStation.ParseStationName("stationcode", stnOrigin, listStation);
                    strCodeDest = clsStation.ParseStationName("stationcode", stnDest, listStation);
                    url = clsSchedule.getScheduleURI(strCodeFrom, strCodeDest);

                    // The layout is set only after the URL has been built, so a failed lookup
                    // above leaves no web view on screen.
                    SetContentView(Resource.Layout.schedule);

                    WebView webViewSched = FindViewById<WebView>(Resource.Id.wbSched);
                    webViewSched.Settings.JavaScriptEnabled = true;
                    webViewSched.LoadUrl(url);
                    // Only the schedule view is made non-clickable. The live departures view below
                    // keeps its default.
                    webViewSched.Clickable = false;
                }
                else
                {
                    if (SourcePage == "LiveDepart")
                    {
                        var stnLive = Intent.GetStringExtra("StnLiveDepartCode");

                        var clsSchedule = new ClassSchedule() ;
                        string url = clsSchedule.getLiveDepartureURI(stnLive);

                        SetContentView(Resource.Layout.schedule);

                        var webViewSched = FindViewById<WebView>(Resource.Id.wbSched);
                        webViewSched.Settings.JavaScriptEnabled = true;
                        webViewSched.LoadUrl(url);
                    }
                }
            }
            catch
            {
            }
		}
    }
}
