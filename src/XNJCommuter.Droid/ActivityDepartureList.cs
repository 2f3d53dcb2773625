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
        private ArrayAdapter ListAdapter;
        private string departResponse = "";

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
                ListEndStations.ItemClick += StnDirection_Click;

                departResponse = await clsDatabase.GetAzureWebResponse(StnLiveDepartCode);
                List<String> endList = await clsCommute.ListDistinctEndStations(StnLiveDepartCode);
              
                if (endList == null)
                {
                    endList = new List<String>();
                    endList.Add("No Trains at this time");
                }

                ListAdapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, endList);
                ListAdapter.NotifyDataSetChanged();
                ListEndStations.Adapter = ListAdapter;

            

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

        public async void StnDirection_Click(object sender, AdapterView.ItemClickEventArgs e)
        {

            try
            {
                var currentTime = DateTime.Now.TimeOfDay;
                string currentTime2 = DateTime.Now.ToString("hh:mm");

                TextView txtShowEndStation = FindViewById<TextView>(Resource.Id.txtShowEndStation);
                ImageView ImgShowEndStation = FindViewById<ImageView>(Resource.Id.ImgShowEndStation);
                ImgShowEndStation.Visibility = ViewStates.Visible;

                ListView ListEndStations = FindViewById<ListView>(Resource.Id.ListEndStations);
                LinearLayout EndStationsView = FindViewById<LinearLayout>(Resource.Id.EndStationsView);

                ListEndStations.Visibility = ViewStates.Gone;
                EndStationsView.Visibility = ViewStates.Visible;
                EndStationsView.SetBackgroundColor(Color.ParseColor("#cceeff"));
                string stnDirection = ListAdapter.GetItem(e.Position).ToString();
                
                txtShowEndStation.Text = "towards " + stnDirection;
                txtShowEndStation.SetTextSize(ComplexUnitType.Sp, 16);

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
                List<string> allTime = clsCommute.ReturnDepartureData(departureData, "STATIONTIME", stnDirection);
                int i = 0;
                foreach (string listdepart in allTime)
                {

                    string justTime = listdepart.Split('|')[0];
                    string endTime = listdepart.Split('|')[1];
                    string TrainNum = "Train " + listdepart.Split('|')[2] + System.Environment.NewLine;
                    string Track = listdepart.Split('|')[3];
                    string TransitLine = listdepart.Split('|')[4];
                    String AlertMsg = "Transit Line " + TransitLine + " on Track " + Track;
                    justTime = justTime.Split(';')[0];//To remove delayed managment times with &
                    justTime = justTime.Split('&')[0];//To remove delayed 
                    String checkTime = justTime; 
                    LinearLayout.LayoutParams lprams1 = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);

                    LinearLayout.LayoutParams lp = new LinearLayout.LayoutParams(20,60,0.0f);
                    lprams1.Gravity = GravityFlags.Left;


                    LinearLayout linMain = new LinearLayout(this);
                    linMain.Orientation = Orientation.Horizontal;
                    linMain.TextAlignment = Android.Views.TextAlignment.Center;
                    linMain.SetGravity(GravityFlags.CenterVertical);
                    linMain.LayoutParameters = lprams1;
                    linMain.SetBackgroundColor(AlternateColor(i));
                    linMain.SetMinimumHeight(60);
                    linMain.SetPadding(50, 5, 0, 5);
                    LinearLayout lin5 = new LinearLayout(this);
                    lin5.CanScrollVertically(1);
                    lin5.Orientation = Orientation.Vertical;
                    lin5.SetGravity(GravityFlags.CenterVertical);
                    lin5.TextAlignment = Android.Views.TextAlignment.Center;


                    TextView textview1 = new TextView(this);
                    textview1.LayoutParameters = lprams1;
                    textview1.Text = justTime;
                    textview1.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent, 1);
                    textview1.SetTypeface(null, TypefaceStyle.Bold);
                    textview1.SetTextSize(ComplexUnitType.Sp, 18);
                    textview1.SetWidth(220);
                    textview1.SetHeight(220);
                    textview1.TextAlignment = Android.Views.TextAlignment.Center;
                    int parentOffset = 32;

                    switch (justTime.Length)
                    {
                        case 2:
                            parentOffset = 54;
                            break;
                        case 3:
                            parentOffset = 50;
                            break;
                        case 4:
                            parentOffset = 50;
                            break;
                        case 5:
                            parentOffset = 36;
                            break;
                    }
                    textview1.SetPadding(parentOffset, 75, 2, 0);

                    lin5.AddView(textview1);

                    TextView textview2 = new TextView(this);
                    textview2.LayoutParameters = lprams1;
                    textview2.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent, 1);
                    textview2.SetTypeface(null, TypefaceStyle.Bold);
                    textview2.SetTextSize(ComplexUnitType.Sp, 12);
                    textview2.SetTextColor(Color.ParseColor("#000000"));
                    textview2.SetHeight(120);
                    textview2.SetPadding(25, 5, 8, 2);
                    textview2.Text = AlertMsg;


                    TextView textview3 = new TextView(this);
                    textview3.LayoutParameters = lprams1;
                    textview3.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent, 1);
                    textview3.SetTypeface(null, TypefaceStyle.Bold);
                    textview3.SetTextSize(ComplexUnitType.Sp, 18);
                    textview3.SetTextColor(Color.ParseColor("#000000"));
                    textview3.SetHeight(120);
                    textview3.SetPadding(25, 5, 8, 2);

                    TextView textview4 = new TextView(this);
                    textview4.LayoutParameters = lprams1;
                    textview4.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent, 1);
                    textview4.SetTypeface(null, TypefaceStyle.Bold);
                    textview4.SetTextSize(ComplexUnitType.Sp, 18);
                    textview4.SetTextColor(Color.ParseColor("#000000"));
                    textview4.SetHeight(120);
                    textview4.SetPadding(25, 5, 8, 2);
                    textview4.Text = TrainNum;

                    LinearLayout lin6 = new LinearLayout(this);
                    lin6.CanScrollVertically(0);
                    lin6.Orientation = Orientation.Vertical;
                    lin6.TextAlignment = Android.Views.TextAlignment.Center;
                    lin6.AddView(textview3);
                    lin6.AddView(textview4);
                    lin6.AddView(textview2);
                    
                    Space space =new Space(this);
                    space.SetMinimumHeight(80);
                    space.SetPadding(0, 5, 0, 5);
                    //Train times have no AM/PM: a train up to 6 hours before now on the 12-hour clock has left
                    TimeSpan sinceTrain = TimeSpan.ParseExact(currentTime2, "g", CultureInfo.CurrentCulture) - TimeSpan.ParseExact(checkTime, "g", CultureInfo.CurrentCulture);
                    if (sinceTrain > TimeSpan.Zero && sinceTrain < TimeSpan.FromHours(6) || sinceTrain < TimeSpan.FromHours(-6))
                    {
                        textview3.Text = "";
                        textview1.SetTextColor(Color.ParseColor("#666666"));
                        textview1.SetBackgroundResource(Resource.Drawable.border);
                    }
                    else
                    {
                        textview3.Text = endTime;
                        textview1.SetTextColor(Color.ParseColor("#000000"));
                        textview1.SetBackgroundResource(Resource.Drawable.border);
                    }


                    linMain.AddView(lin5);
                    linMain.AddView(lin6);
                    EndStationsView.AddView(linMain, i);
                    i++;
                    if (i == 7)
                    {
                        break;
                    }
                }
                
                

                

            }
            catch (Exception ex)
            {
                Toast.MakeText(this, ex.Message.ToString() + " Time Fetch!", ToastLength.Short).Show();
            }

        }
        private Android.Graphics.Color AlternateColor(int i)
        {
            if (i % 2 == 0)
                return Android.Graphics.Color.ParseColor("#ccf2ff");
            else
                return Android.Graphics.Color.ParseColor("#00bfff");
        }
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
