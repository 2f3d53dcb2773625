/*
 * Shows live departures for one station in two stages. On creation it awaits a response string for
 * the station code passed in the intent and keeps it in departResponse. It then lists the distinct
 * end stations for that code. Picking one hides the list and builds up to seven coloured rows for
 * trains heading that way, each with time, status, train number, track and line. Tapping the
 * heading or its icon brings the list back and clears the rows, and the back controls open
 * LiveDepartActivity.
 */
using System;
using System.Collections.Generic;
using System.Security;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Provider;
using System.Globalization;
using Android.Graphics;

namespace XNJCommuter.Droid
{
    [Activity(Label = "Departure Timings", NoHistory = false, ScreenOrientation = ScreenOrientation.Portrait)]
    public class DisplayDepartureActivity : Activity
    {
        private SQLStorage clsDatabase = new SQLStorage();
        private CommuterCls clsCommute = new CommuterCls();
        /// <summary>
        /// Holds the end-station names shown in ListEndStations; StnDirection_Click reads the
        /// picked name back from it by position.
        /// </summary>
        private ArrayAdapter ListAdapter;
        /// <summary>
        /// Filled once in OnCreate and parsed again by StnDirection_Click on every direction pick.
        /// </summary>
        private string departResponse = "";

        /// <summary>
        /// Any exception, including one from the awaited fetches, lands in the empty catch at the
        /// end. If that happens before the adapter or back handlers are wired, the screen stays
        /// blank with no message.
        /// </summary>
        protected async override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.DepartureList);

            try
            {
                string StnSource = Intent.GetStringExtra("SourcePage");
                string StnLiveDepartCode = Intent.GetStringExtra("StnLiveDepartCode");

                ImageButton ImgBackbutton = FindViewById<ImageButton>(Resource.Id.ImgBackbutton);
                TextView TextViewBack = FindViewById<TextView>(Resource.Id.TextViewBack);

                ListView ListEndStations = FindViewById<ListView>(Resource.Id.ListEndStations);
                // The handler is attached before the data arrives, but rows only exist once the
                // adapter is set below. A click therefore cannot reach StnDirection_Click before
                // departResponse has been filled.
                ListEndStations.ItemClick += StnDirection_Click;

                departResponse = await clsDatabase.GetAzureWebResponse(StnLiveDepartCode);
                List<String> endList = await clsCommute.ListDistinctEndStations(StnLiveDepartCode);
              
                // A null list becomes a single placeholder row. Picking it still runs
                // StnDirection_Click, with the placeholder text used as the direction.
                if (endList == null)
                {
                    endList = new List<String>();
                    endList.Add("No Trains at this time");
                }

                ListAdapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, endList);
                ListAdapter.NotifyDataSetChanged();
                ListEndStations.Adapter = ListAdapter;

            

                // The image and the text back controls both start a new LiveDepartActivity, and
                // any failure to start it is ignored.
                ImgBackbutton.Click += delegate
                {
                    try
                    {

                        Intent ListLiveDepartIntent = new Intent(this, typeof(LiveDepartActivity));
                        StartActivity(ListLiveDepartIntent);
                    }
                    catch (Exception)
                    {

                    }
                };
                TextViewBack.Click += delegate
                {
                    try
                    {

                        Intent ListLiveDepartIntent = new Intent(this, typeof(LiveDepartActivity));
                        StartActivity(ListLiveDepartIntent);
                    }
                    catch (Exception)
                    {

                    }
                };
            }
            catch
            {
                
            }
            
        }

        /// <summary>
        /// Runs on each pick from the end-station list. It swaps the list for EndStationsView,
        /// parses departResponse into departure data, asks for the STATIONTIME entries for the
        /// chosen direction and renders at most seven of them. Any exception, from parsing or from
        /// a short entry, is shown as a toast ending in " Time Fetch!", and rows already added stay
        /// on screen.
        /// </summary>
        public async void StnDirection_Click(object sender, AdapterView.ItemClickEventArgs e)
        {

            try
            {
                // Captured once so every row is compared against the same moment. The "hh" format
                // gives a 12-hour clock with no AM/PM, matching the train times.
                string currentTime = DateTime.Now.ToString("hh:mm");

                TextView txtShowEndStation = FindViewById<TextView>(Resource.Id.txtShowEndStation);
                ImageView ImgShowEndStation = FindViewById<ImageView>(Resource.Id.ImgShowEndStation);
                ImgShowEndStation.Visibility = ViewStates.Visible;

                ListView ListEndStations = FindViewById<ListView>(Resource.Id.ListEndStations);
                LinearLayout EndStationsView = FindViewById<LinearLayout>(Resource.Id.EndStationsView);

                ListEndStations.Visibility = ViewStates.Gone;
                EndStationsView.Visibility = ViewStates.Visible;
                EndStationsView.SetBackgroundColor(Color.ParseColor("#cceeff"));
                string stnDirection = ListAdapter.GetItem(e.Position).ToString();
                
                // The heading shows the picked direction, e.g. "towards" followed by the station
                // name taken from the adapter.
                txtShowEndStation.Text = "towards " + stnDirection;
                txtShowEndStation.SetTextSize(ComplexUnitType.Sp, 16);

                // Tapping the heading restores the direction list and removes the built rows, so
                // the next pick starts from an empty EndStationsView.
                txtShowEndStation.Click += delegate
                {
                    try
                    {
                        ListEndStations.Visibility = ViewStates.Visible;
                        EndStationsView.RemoveAllViewsInLayout();
                        ImgShowEndStation.Visibility = ViewStates.Gone;
                        txtShowEndStation.Text = "Select Station above";



                    }
                    catch (Exception)
                    {

                    }
                };
                // Performs the same reset as tapping the heading text.
                ImgShowEndStation.Click += delegate
                {
                    try
                    {
                        ListEndStations.Visibility = ViewStates.Visible;
                        EndStationsView.RemoveAllViewsInLayout();
                        ImgShowEndStation.Visibility = ViewStates.Gone;
                        txtShowEndStation.Text = "Select Station above";



                    }
                    catch (Exception)
                    {

                    }
                };

                DepartData departureData = await clsCommute.populateDepartTimeList(departResponse);
                // Each entry is read as five '|'-separated fields: time, status, train number,
                // track and transit line. An entry with fewer fields throws at the Split indexing,
                // which ends the loop through the catch.
                List<string> allTime = clsCommute.ReturnDepartureData(departureData, "STATIONTIME", stnDirection);
                int i = 0;
                foreach (string listdepart in allTime)
                {

                    string justTime = listdepart.Split('|')[0];
                    string departStatus = listdepart.Split('|')[1];
                    string TrainNum = "Train " + listdepart.Split('|')[2] + System.Environment.NewLine;
                    string Track = listdepart.Split('|')[3];
                    string TransitLine = listdepart.Split('|')[4];
                    String AlertMsg = "Transit Line " + TransitLine + " on Track " + Track;
                    justTime = justTime.Split(';')[0];//To remove delayed managment times with &
                    justTime = justTime.Split('&')[0];//To remove delayed 
                    LinearLayout.LayoutParams lparams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);

                    lparams.Gravity = GravityFlags.Left;


                    LinearLayout linMain = new LinearLayout(this);
                    linMain.Orientation = Orientation.Horizontal;
                    linMain.TextAlignment = Android.Views.TextAlignment.Center;
                    linMain.SetGravity(GravityFlags.CenterVertical);
                    linMain.LayoutParameters = lparams;
                    // The row colour alternates by position through AlternateColor, starting with
                    // the lighter shade for the first row.
                    linMain.SetBackgroundColor(AlternateColor(i));
                    linMain.SetMinimumHeight(60);
                    linMain.SetPadding(50, 5, 0, 5);
                    LinearLayout linTime = new LinearLayout(this);
                    linTime.CanScrollVertically(1);
                    linTime.Orientation = Orientation.Vertical;
                    linTime.SetGravity(GravityFlags.CenterVertical);
                    linTime.TextAlignment = Android.Views.TextAlignment.Center;


                    TextView txtDepartTime = new TextView(this);
                    txtDepartTime.LayoutParameters = lparams;
                    txtDepartTime.Text = justTime;
                    txtDepartTime.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent, 1);
                    txtDepartTime.SetTypeface(null, TypefaceStyle.Bold);
                    txtDepartTime.SetTextSize(ComplexUnitType.Sp, 18);
                    txtDepartTime.SetWidth(220);
                    txtDepartTime.SetHeight(220);
                    txtDepartTime.TextAlignment = Android.Views.TextAlignment.Center;
                    int leftPadding = 32;

                    // Shorter time strings get more left padding inside the 220-wide cell. Length
                    // 2 gives 54, length 3 or 4 gives 50, and length 5 (e.g. "10:15") gives 36;
                    // any other length keeps 32.
                    switch (justTime.Length)
                    {
                        case 2:
                            leftPadding = 54;
                            break;
                        case 3:
                            leftPadding = 50;
                            break;
                        case 4:
                            leftPadding = 50;
                            break;
                        case 5:
                            leftPadding = 36;
                            break;
                    }
                    txtDepartTime.SetPadding(leftPadding, 75, 2, 0);

                    linTime.AddView(txtDepartTime);

                    TextView txtAlertMsg = new TextView(this);
                    txtAlertMsg.LayoutParameters = lparams;
                    txtAlertMsg.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent, 1);
                    txtAlertMsg.SetTypeface(null, TypefaceStyle.Bold);
                    txtAlertMsg.SetTextSize(ComplexUnitType.Sp, 12);
                    txtAlertMsg.SetTextColor(Color.ParseColor("#000000"));
                    txtAlertMsg.SetHeight(120);
                    txtAlertMsg.SetPadding(25, 5, 8, 2);
                    txtAlertMsg.Text = AlertMsg;


                    TextView txtStatus = new TextView(this);
                    txtStatus.LayoutParameters = lparams;
                    txtStatus.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent, 1);
                    txtStatus.SetTypeface(null, TypefaceStyle.Bold);
                    txtStatus.SetTextSize(ComplexUnitType.Sp, 18);
                    txtStatus.SetTextColor(Color.ParseColor("#000000"));
                    txtStatus.SetHeight(120);
                    txtStatus.SetPadding(25, 5, 8, 2);

                    TextView txtTrainNum = new TextView(this);
                    txtTrainNum.LayoutParameters = lparams;
                    txtTrainNum.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent, 1);
                    txtTrainNum.SetTypeface(null, TypefaceStyle.Bold);
                    txtTrainNum.SetTextSize(ComplexUnitType.Sp, 18);
                    txtTrainNum.SetTextColor(Color.ParseColor("#000000"));
                    txtTrainNum.SetHeight(120);
                    txtTrainNum.SetPadding(25, 5, 8, 2);
                    txtTrainNum.Text = TrainNum;

                    LinearLayout linDetails = new LinearLayout(this);
                    linDetails.CanScrollVertically(0);
                    linDetails.Orientation = Orientation.Vertical;
                    linDetails.TextAlignment = Android.Views.TextAlignment.Center;
                    linDetails.AddView(txtStatus);
                    linDetails.AddView(txtTrainNum);
                    linDetails.AddView(txtAlertMsg);
                    
                    Space space =new Space(this);
                    space.SetMinimumHeight(80);
                    space.SetPadding(0, 5, 0, 5);
                    //Train times have no AM/PM: a train up to 6 hours before now on the 12-hour clock has left
                    TimeSpan sinceTrain = TimeSpan.ParseExact(currentTime, "g", CultureInfo.CurrentCulture) - TimeSpan.ParseExact(justTime, "g", CultureInfo.CurrentCulture);
                    // Example: with now "02:10" and a train at "01:40", the difference is 0:30,
                    // inside (0, 6h), so the train is greyed as gone. A train at "11:50" gives
                    // -9:40, below -6h, so it is also greyed. A train at "02:40" gives -0:30 and
                    // stays current, with its status shown.
                    if (sinceTrain > TimeSpan.Zero && sinceTrain < TimeSpan.FromHours(6) || sinceTrain < TimeSpan.FromHours(-6))
                    {
                        // Departed trains lose their status text and show the time in grey;
                        // current trains show the status with the time in black.
                        txtStatus.Text = "";
                        txtDepartTime.SetTextColor(Color.ParseColor("#666666"));
                        txtDepartTime.SetBackgroundResource(Resource.Drawable.border);
                    }
                    else
                    {
                        txtStatus.Text = departStatus;
                        txtDepartTime.SetTextColor(Color.ParseColor("#000000"));
                        txtDepartTime.SetBackgroundResource(Resource.Drawable.border);
                    }


                    linMain.AddView(linTime);
                    linMain.AddView(linDetails);
                    // Inserting at index i keeps the rows in the order the entries arrive.
                    EndStationsView.AddView(linMain, i);
                    i++;
                    // Caps the display at seven departures even when more entries match.
                    if (i == 7)
                    {
                        break;
                    }
                }
                
                

                

            }
            catch (Exception ex)
            {
                Toast.MakeText(this, ex.Message + " Time Fetch!", ToastLength.Short).Show();
            }

        }
        /// <summary>
        /// Even row indexes get the lighter blue and odd ones the darker, so rows 0, 2 and 4
        /// alternate with rows 1, 3 and 5.
        /// </summary>
        private Android.Graphics.Color AlternateColor(int i)
        {
            if (i % 2 == 0)
                return Android.Graphics.Color.ParseColor("#ccf2ff");
            else
                return Android.Graphics.Color.ParseColor("#00bfff");
        }
        /// <summary>
        /// Builds an alarm-clock intent carrying the hour and minute of dateTime plus the title and
        /// message. It registers this intent as a broadcast PendingIntent to fire five seconds
        /// later on the elapsed-realtime clock, and also starts the alarm intent at once. Request
        /// code 0 with UpdateCurrent means a later call replaces the pending intent instead of
        /// adding a second one.
        /// </summary>
        public void Remind(DateTime dateTime, string title, string message)
        {
            Intent intent = new Intent(AlarmClock.ActionSetAlarm);
            intent.PutExtra("message", message);
            intent.PutExtra("title", title);
            intent.PutExtra(AlarmClock.ExtraHour, dateTime.Hour);
            intent.PutExtra(AlarmClock.ExtraMinutes, dateTime.Minute);

            AlarmManager alarmManager = (AlarmManager)GetSystemService(Context.AlarmService);
            PendingIntent pendingIntent = PendingIntent.GetBroadcast(this, 0, intent, PendingIntentFlags.UpdateCurrent);

            alarmManager.Set(AlarmType.ElapsedRealtime, SystemClock.ElapsedRealtime() + 5000, pendingIntent);
            this.StartActivity(intent);
        }
    }

}
