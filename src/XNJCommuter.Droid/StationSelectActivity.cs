/*
 * Lists station names read from a JSON asset and forwards the tapped one to another screen.
 * OnCreate parses the station list, keeps the display part of each name, and binds the names to
 * lstStations. The click handler checks the SourcePage and StnButton extras of its own starting
 * intent. From LiveDepart it sends the name and a live departure code to LiveDepartActivity.
 * Otherwise it sends the name, tagged Origin or Dest, to MainActivity.
 */
using Android.App;
using Android.Widget;
using Android.OS;
using System.IO;
using XNJCommuter.Droid.Resources;
using System.Collections.Generic;
using System;

namespace XNJCommuter.Droid
{
    [Activity(Label = "Select a Station :", NoHistory = true)]
    public class StationSelectActivity : Activity
    {
        ArrayAdapter ListAdapter;

        CommuterCls clsStation = new CommuterCls();
        /// <summary>
        /// Held as a field so the click handler can map a displayed name back to its code using the
        /// list loaded in OnCreate.
        /// </summary>
        StnListResponse listStation;

        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.alphaSelector);
            List<string> stnList = new List<string>();
            var listView = FindViewById<ListView>(Resource.Id.lstStations);
            // The handler is attached before the awaited load, but rows only exist once the
            // adapter is set at the end.
            listView.ItemClick += listView_ItemClick;

            string jsonFileName = await clsStation.GetStationListFileName();
            StreamReader sr = new StreamReader(Assets.Open(jsonFileName));
            string jsonNJT = sr.ReadToEnd();

            listStation = (listStation == null) ? await clsStation.populateStationList(jsonNJT) : listStation;
            foreach (StationList station in listStation.data)
            {
                // Keeps the segment after the first '|', so "A|B|C" is shown as "B". A name with
                // no '|' throws here.
                var stationName = station.name.Split('|')[1];
                stnList.Add(stationName);
            }

            // Rows use the platform's single-text list item, with the names in file order.
            ListAdapter = new ArrayAdapter<String>(this, Android.Resource.Layout.SimpleListItem1, stnList);
            ListAdapter.NotifyDataSetChanged();
            listView.Adapter = ListAdapter;
        }

        void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var intentSourcePage = Intent.GetStringExtra("SourcePage");

            Android.Content.Intent new_intent = new Android.Content.Intent(this, typeof(MainActivity));
            var stationButton = Intent.GetStringExtra("StnButton");

            // The item comes from the adapter, so ToString gives back the displayed station name.
            Java.Lang.Object selectedStation = FindViewById<ListView>(Resource.Id.lstStations).GetItemAtPosition(e.Position);
            if (selectedStation != null)
            {
                if (intentSourcePage == "LiveDepart")
                {
                    // Converts the display name into the code LiveDepartActivity needs, using the
                    // "livedepartcode" lookup.
                    string StationNameCode = clsStation.ParseStationName("livedepartcode", selectedStation.ToString(), listStation);

                    new_intent = new Android.Content.Intent(this, typeof(LiveDepartActivity));
                    new_intent.PutExtra("fromPage", "NAVIGATIONPAGE");
                    new_intent.PutExtra("StnName", selectedStation.ToString());
                    new_intent.PutExtra("StnNameCode", StationNameCode);
                }
                else
                {
                    new_intent = new Android.Content.Intent(this, typeof(MainActivity));
                    // When StnButton is neither StnFrom nor StnTo, MainActivity is still started,
                    // just without any station extras.
                    if (stationButton == "StnFrom")
                    {
                        new_intent.PutExtra("StnBtn", "Origin");
                        new_intent.PutExtra("StnName", selectedStation.ToString());
                    }
                    else if (stationButton == "StnTo")
                    {
                        new_intent.PutExtra("StnBtn", "Dest");
                        new_intent.PutExtra("StnName", selectedStation.ToString());
                    }
                }

                StartActivity(new_intent);
            }
        }
    }
}
