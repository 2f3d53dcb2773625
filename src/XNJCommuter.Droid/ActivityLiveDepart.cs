/*
 * Serves as the live-departure start screen. It resolves the station to show, either from intent
 * extras or from stored settings, and writes it back to settings. A tab links to the schedule
 * screen, and the station button opens StationSelectActivity. The show button records a usage
 * entry through SQLStorage before opening DisplayDepartureActivity with the station code. On the
 * first run where the Wear companion package is installed, a dialog offers to open it; a stored
 * FirstTimeFlag of "N" keeps it from appearing again.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace XNJCommuter.Droid
{
    [Activity(Label = "Live Departure", MainLauncher = false, NoHistory = false, ScreenOrientation = ScreenOrientation.Portrait)]
    public class LiveDepartActivity : Activity
    {
        private SQLStorage clsDatabase = new SQLStorage();
        private CommuterCls clsCommute = new CommuterCls();
        clsDroidGeneralParser clsParser = new clsDroidGeneralParser();
        StnListResponse listStation;
        protected override async void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            var fromPage = Intent.GetStringExtra("fromPage");
            String LiveDepartStn = Intent.GetStringExtra("StnName");
            String LiveDepartStnCode = Intent.GetStringExtra("StnNameCode");

            // When the intent carries no station name, or an empty one, the screen falls back to
            // the stored LIVEDEPART name and LIVEDEPARTCODE code.
            if ((LiveDepartStn == null || LiveDepartStn == ""))
            {
                LiveDepartStn= clsDatabase.ReturnSQLiteSettings("LIVEDEPART");
                LiveDepartStnCode= clsDatabase.ReturnSQLiteSettings("LIVEDEPARTCODE");
            }
            
            // Only arrivals from the navigation page store the incoming station at this point.
            if (fromPage == "NAVIGATIONPAGE")
            {
                clsDatabase.UpdateStationSettings("LIVEDEPART", LiveDepartStn, LiveDepartStnCode);
            }

            // Tab navigation mode is set before the tabs are created and added.
            this.ActionBar.NavigationMode = ActionBarNavigationMode.Tabs;

            SetContentView(Resource.Layout.LiveDepartUI);

            this.Title = clsCommute.GetTimeGreeting();

            ActionBar.Tab tabLiveDepart = this.ActionBar.NewTab();
            tabLiveDepart.SetText("Live Departure");
            tabLiveDepart.TabSelected += delegate (object sender, ActionBar.TabEventArgs args)
            {
            };

            ActionBar.Tab tabSchedule = this.ActionBar.NewTab();
            tabSchedule.SetText("Schedule");
            // The Schedule tab keeps an empty tag while the tabs are added, so any TabSelected
            // raised during setup does not launch MainActivity. The tag becomes "SCHED" once both
            // tabs are in place.
            tabSchedule.SetTag("");
            tabSchedule.TabSelected += delegate (object sender, ActionBar.TabEventArgs args)
            {
                if (tabSchedule.Tag.ToString() == "SCHED")
                {
                    Intent MainIntent = new Intent(this, typeof(MainActivity));
                    MainIntent.PutExtra("StnButton", "StnTo");
                    StartActivity(MainIntent);
                }
            };

            ActionBar.AddTab(tabLiveDepart);
            ActionBar.AddTab(tabSchedule);
            tabSchedule.SetTag("SCHED");

            // Selecting Live Departure marks this screen's own tab; its handler does nothing.
            ActionBar.SelectTab(tabLiveDepart);
            var colorDrawable = new Android.Graphics.Drawables.ColorDrawable(Android.Graphics.Color.Gray);
            ActionBar.SetBackgroundDrawable(colorDrawable);

            string btnLiveDepartLbl = this.Resources.GetString(Resource.String.onebutton);

            Button btnLiveDepart = FindViewById<Button>(Resource.Id.btnLiveDepart);
            Button btnShowDepartTime = FindViewById<Button>(Resource.Id.btnShowDepartTime);

            // When a name is known, it is reread from the stored LIVEDEPART setting, shown on the
            // button, and stored again with the current code. Otherwise the button keeps the
            // resource label.
            if (LiveDepartStn != "")
            {
                LiveDepartStn = clsDatabase.ReturnSQLiteSettings("LIVEDEPART");
                btnLiveDepart.Text = LiveDepartStn;
                clsDatabase.UpdateStationSettings("LIVEDEPART", LiveDepartStn, LiveDepartStnCode);
            }
            else
            {
                btnLiveDepart.Text = btnLiveDepartLbl;
            }

            TextView txtAbout = FindViewById<TextView>(Resource.Id.txtAbout);
            txtAbout.Click += (a, c) =>
            {
                try
                {
                    Intent AboutIntent = new Intent(this, typeof(AboutActivity));
                    StartActivity(AboutIntent);
                }
                catch
                {

                }
            };


            // Passes the resource label as StnOrigin, along with the LiveDepart source tag, to the
            // station picker.
            btnLiveDepart.Click += (a, c) =>
            {
                try
                {

                    Intent StationSelectIntent = new Intent(this, typeof(StationSelectActivity));
                    StationSelectIntent.PutExtra("SourcePage", "LiveDepart");
                    StationSelectIntent.PutExtra("StnOrigin", btnLiveDepartLbl);
                    StartActivity(StationSelectIntent);

                }
                catch
                {

                }
            };

            btnShowDepartTime.Click += (a, c) =>
            {
                try
                {
                    // A button still showing this label, compared case-insensitively, stops here
                    // with a toast and nothing is opened.
                    if (btnLiveDepart.Text.ToUpper() == "LIVE DEPARTURE STN")
                    {
                        Toast.MakeText(this, "Select a station first to get live departure timings.", ToastLength.Short).Show();
                        return;

                    }

                    Intent DepartureIntent = new Intent(this, typeof(DisplayDepartureActivity));
                    DepartureIntent.PutExtra("SourcePage", "LiveDepart");
                    DepartureIntent.PutExtra("StnLiveDepartCode", LiveDepartStnCode);

                    SQLStorage.AzureLiveDepartUserEntity entityAzureUserStation = new SQLStorage.AzureLiveDepartUserEntity();
                    // PartitionKey joins the stored AndroidID preference (empty if unset) with a
                    // local timestamp to the second. Two taps within the same second therefore
                    // produce the same key.
                    entityAzureUserStation.PartitionKey = ReadSharedPref("AndroidID") + "-" +
                                                                                DateTime.Now.ToString("yyyyMMddHHmmss");
                    entityAzureUserStation.RowKey = "LiveDepart";
                    entityAzureUserStation.NJCommuterValue = LiveDepartStn;
                    // HasWearDevice is set only when the Wear companion package is installed;
                    // otherwise it keeps the entity's default value.
                    if(CheckWearDevice())
                    {
                        entityAzureUserStation.HasWearDevice = "Y";
                    }
                    // The usage entry is saved before the departure screen starts. If saving
                    // throws, the empty catch means the departure screen is not opened.
                    clsDatabase.SaveAzureUserStation_LiveDepart(entityAzureUserStation);

                    StartActivity(DepartureIntent);
                }
                catch
                {

                }
            };

            //Android Wear
            var offerWearApp = CheckWearDevice();
            // Once the flag is "N", the offer is suppressed even when the package is present.
            if (ReadSharedPref("FirstTimeFlag") == "N")
            {
                offerWearApp = false;
            }

            if (offerWearApp)
            {
                var view = this.LayoutInflater.Inflate(Resource.Layout.WearDialogLayout, null);
                var dialog = new AlertDialog.Builder(this).Create();

                dialog.SetView(view);
                view.FindViewById<TextView>(Resource.Id.textView1).Text = "Seems you might be using an Android Wear Smartwatch. If so, get the excellent NJ Commuter Wear App for your stylish Android Smartwatch!.";
                view.FindViewById<ImageView>(Resource.Id.ivImage).SetImageResource(Resource.Drawable.androidwearicon);
                view.FindViewById<Button>(Resource.Id.btnDownload).Click += (a, c) =>
                {
                    // Opens the companion app only when its launch intent exists and resolves to
                    // an activity. NewTask is needed because the start goes through the
                    // application context rather than this activity.
                    Intent i = Android.App.Application.Context.PackageManager.GetLaunchIntentForPackage("com.google.android.wearable.app");
                    if (IsAvailable(i))
                    {
                        i.AddFlags(ActivityFlags.NewTask);
                        Android.App.Application.Context.StartActivity(i);
                    }
                };
                dialog.SetMessage("Get first dibs on the Wear 2.0 NJCommuter app!");
                dialog.Show();
            }
            else
            {
                var view = this.LayoutInflater.Inflate(Resource.Layout.WearDialogLayout, null);
                var dialog = new AlertDialog.Builder(this).Create();

                dialog.SetView(view);
                view.FindViewById<TextView>(Resource.Id.textView1).Text = "Seems you might be using an Android Wear Smartwatch. If so, get the excellent NJ Commuter Wear App for your stylish Android Smartwatch!.";
                view.FindViewById<ImageView>(Resource.Id.ivImage).SetImageResource(Resource.Drawable.androidwearicon);
                view.FindViewById<Button>(Resource.Id.btnDownload).Click += (a, c) =>
                {
                    Intent i = Android.App.Application.Context.PackageManager.GetLaunchIntentForPackage("com.google.android.wearable.app");
                    if (IsAvailable(i))
                    {
                        i.AddFlags(ActivityFlags.NewTask);
                    }
                };
                dialog.SetMessage("Get first dibs on the Wear 2.0 NJCommuter app!");
            }
            // Written on every OnCreate that gets this far, so only the first run can show the
            // dialog. Installing the companion package later does not bring the offer back.
            SaveSharedPref("FirstTimeFlag", "N");

        }
        /// <summary>
        /// Returns true only when the intent is non-null and at least one installed activity can
        /// handle it.
        /// </summary>
        public static bool IsAvailable(Intent intent)
        {
            if (intent == null) return false;
            var manager = Android.App.Application.Context.PackageManager;
            var list = manager.QueryIntentActivities(intent, 0);
            return list.Count > 0;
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

        /// <summary>
        /// Apply queues an asynchronous write, and Commit then writes the same value synchronously.
        /// </summary>
        private void SaveSharedPref(string pref_key, string pref_value)
        {
            ISharedPreferences MyPrefs = Android.App.Application.Context.GetSharedPreferences(this.Application.PackageName, FileCreationMode.Private);
            ISharedPreferencesEditor editor = MyPrefs.Edit();
            editor.PutString(pref_key, pref_value);
            editor.Apply();
            editor.Commit();
        }

        /// <summary>
        /// GetPackageInfo throws NameNotFoundException when the package is not installed, which
        /// gives the false result; any other exception propagates to the caller.
        /// </summary>
        private bool CheckWearDevice()
        {
            string packageName = "com.google.android.wearable.app";
            try
            {
                PackageManager.GetPackageInfo(packageName, PackageInfoFlags.MetaData);
                return true;
            }
            catch (PackageManager.NameNotFoundException)
            {
                return false;
            }
        }
    }
}
