/*
 * Drives the schedule start screen. Origin and destination labels come from resources, then from
 * stored ORIGIN and DEST settings, then from a station passed back in the intent, which is also
 * stored. Buttons open StationSelectActivity for either end, swap the two stations, or open
 * AlertsActivity. The show button records a usage entry through SQLStorage before opening
 * ScheduleActivity with both station names. NoHistory removes this activity from the back stack
 * once it is left, so returning here goes through a fresh OnCreate.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Runtime;
using com.refractored.fab;
using Android.Util;
using Android.Net;
using System.Text;
using Android.Content.Res;

namespace XNJCommuter.Droid
{
    [Activity(Label = "@string/app_name", NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait, Icon = "@drawable/icon")]
    public class MainActivity : Activity
    {

        CommuterCls clsCommute = new CommuterCls();
        SQLStorage clsDatabase = new SQLStorage();
        protected override void OnCreate(Bundle savedInstanceState)
        {

            base.OnCreate(savedInstanceState);

            string StnName = Intent.GetStringExtra("StnName");
            string StnButton = Intent.GetStringExtra("StnBtn");

            this.ActionBar.NavigationMode = ActionBarNavigationMode.Tabs;

            SetContentView(Resource.Layout.Main);
            this.Title = clsCommute.GetTimeGreeting();

            ActionBar.Tab tabLiveDepart = this.ActionBar.NewTab();
            tabLiveDepart.SetText("Live Departure");
            // Adding the first tab selects it, which raises TabSelected. The empty tag keeps that
            // from launching LiveDepartActivity until the tag is set to "LIVE" after AddTab.
            tabLiveDepart.SetTag("");
            tabLiveDepart.TabSelected += delegate (object sender, ActionBar.TabEventArgs args)
            {
                if (tabLiveDepart.Tag.ToString() == "LIVE")
                {
                    Intent LiveDepartIntent = new Intent(this, typeof(LiveDepartActivity));
                    LiveDepartIntent.PutExtra("fromPage", "MAINPAGE");
                    // An empty StnName makes LiveDepartActivity fall back to its stored station.
                    LiveDepartIntent.PutExtra("StnName", "");
                    StartActivity(LiveDepartIntent);
                }
            };



            ActionBar.AddTab(tabLiveDepart);
            tabLiveDepart.SetTag("LIVE");


            ActionBar.Tab tabSchedule = this.ActionBar.NewTab();
            tabSchedule.SetText("Schedule");
            tabSchedule.TabSelected += delegate (object sender, ActionBar.TabEventArgs args)
            {
            };
            ActionBar.AddTab(tabSchedule);

            ActionBar.Tab tabAlert = this.ActionBar.NewTab();
            tabAlert.SetText("Alerts");
            tabAlert.TabSelected += delegate (object sender, ActionBar.TabEventArgs args)
            {
            };
            tabAlert.SetIcon(Resource.Drawable.AlertIcon);

            // Selecting Schedule marks this screen's own tab as active.
            ActionBar.SelectTab(tabSchedule);
            var colorDrawable = new Android.Graphics.Drawables.ColorDrawable(Android.Graphics.Color.Gray);
            ActionBar.SetBackgroundDrawable(colorDrawable);

            string btnFromLbl = this.Resources.GetString(Resource.String.originstation);
            string btnToLbl = this.Resources.GetString(Resource.String.destinationstation);
            // A non-empty stored value overrides the resource placeholder for each end.
            if (clsDatabase.ReturnSQLiteSettings("ORIGIN") != "")
            {
                btnFromLbl = clsDatabase.ReturnSQLiteSettings("ORIGIN");
            }
            if (clsDatabase.ReturnSQLiteSettings("DEST") != "")
            {
                btnToLbl = clsDatabase.ReturnSQLiteSettings("DEST");
            }

            Button btnShowSched = FindViewById<Button>(Resource.Id.btnShowSchedSub);
            Button btnFrom = FindViewById<Button>(Resource.Id.btnFrom);
            Button btnTo = FindViewById<Button>(Resource.Id.btnTo);
            Button btnswap = FindViewById<Button>(Resource.Id.btnswap);
            FloatingActionButton floatingAlert = FindViewById<FloatingActionButton>(Resource.Id.btnAlert);

            btnFrom.Text = btnFromLbl;
            btnTo.Text = btnToLbl;
            // StnBtn names which end a returned station belongs to, compared case-insensitively.
            // The chosen station is shown on that button and stored with an empty code.
            if (StnButton != null)
            {
                if (StnButton.ToUpper() == "ORIGIN")
                {
                    btnFromLbl = StnName;
                    btnFrom.Text = StnName;
                    clsDatabase.UpdateStationSettings("ORIGIN", StnName, "");
                }
                else if (StnButton.ToUpper() == "DEST")
                {
                    btnToLbl = StnName;
                    btnTo.Text = StnName;
                    clsDatabase.UpdateStationSettings("DEST", StnName, "");
                }
            }

            // The "StnFrom" and "StnTo" extras tell the picker which end is being chosen.
            btnFrom.Click += (a, c) =>
            {
                Intent StationSelectIntent = new Intent(this, typeof(StationSelectActivity));
                StationSelectIntent.PutExtra("StnButton", "StnFrom"); 
                StartActivity(StationSelectIntent);
            };
            btnTo.Click += (a, c) =>
            {
                Intent StationSelectIntent = new Intent(this, typeof(StationSelectActivity));
                StationSelectIntent.PutExtra("StnButton", "StnTo"); 
                StartActivity(StationSelectIntent);
            };

            btnShowSched.Click += (a,c) =>
            {

                try
                {
                    // If either button still shows its placeholder text, the method stops here
                    // with a toast and no entry is recorded.
                    if (btnFrom.Text.ToUpper() == "SELECT ORIGIN STN" | btnTo.Text.ToUpper() == "SELECT DEST. STN") 
                    {
                        Toast.MakeText(this, "Select an origin and destination station first to get schedules", ToastLength.Short).Show();
                        return;

                    }

                    Intent ScheduleIntent = new Intent(this, typeof(ScheduleActivity));
                    ScheduleIntent.PutExtra("SourcePage", "MainPage");
                    ScheduleIntent.PutExtra("StnOrigin", btnFrom.Text);
                    ScheduleIntent.PutExtra("StnDest", btnTo.Text);

                    SQLStorage.AzureLiveDepartUserEntity entityAzureUserStation = new SQLStorage.AzureLiveDepartUserEntity();
                    // The key has the same shape as the live-departure entry: the AndroidID
                    // preference, a dash and a timestamp to the second. RowKey "Schedule"
                    // separates the two kinds of entry.
                    entityAzureUserStation.PartitionKey = ReadSharedPref("AndroidID") + "-" + DateTime.Now.ToString("yyyyMMddHHmmss");
                    entityAzureUserStation.RowKey = "Schedule";
                    entityAzureUserStation.NJCommuterValue = btnFrom.Text + " - " + btnTo.Text;
                    clsDatabase.SaveAzureUserStation_LiveDepart(entityAzureUserStation);

                    StartActivity(ScheduleIntent);
                }
                catch
                {

                }
            };
            btnswap.Click += (a, c) =>
            {
                try
                {

                    string origin = btnFrom.Text;
                    string dest = btnTo.Text;
                    // The swap happens only once the origin no longer shows the resource
                    // placeholder. Only the button texts change; the ORIGIN and DEST settings keep
                    // their earlier values.
                    if (origin != this.Resources.GetString(Resource.String.originstation))
                    {
                        btnFrom.Text = dest;
                        btnTo.Text = origin;
                    }
                }
                catch
                {

                }

            };
            // AlertsActivity receives only the origin text and the MainPage source tag.
            floatingAlert.Click += (a, c) =>
            {
                try
                {

                    Intent AlertIntent = new Intent(this, typeof(AlertsActivity));
                    AlertIntent.PutExtra("SourcePage", "MainPage");
                    AlertIntent.PutExtra("StnOrigin", btnFrom.Text);
                    StartActivity(AlertIntent);
                }
                catch (Exception)
                {

                }

            };
        }
        /// <summary>
        /// Returns the stored string, or an empty string when the key is missing or the read
        /// throws.
        /// </summary>
        private String ReadSharedPref(String pref_key)
        {
            try
            {
                ISharedPreferences MyPrefs = Android.App.Application.Context.GetSharedPreferences(this.Application.PackageName, FileCreationMode.Private);
                return MyPrefs.GetString(pref_key, string.Empty);
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
