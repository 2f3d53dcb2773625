/*
 * Launcher splash screen. It stores the device's Android ID and a FirstTimeFlag of "Y" in the
 * app's private shared preferences. It then awaits a web response for "NB" from SQLStorage, starts
 * LiveDepartActivity, and finishes. Because OnCreate is async void, the next screen opens only
 * after that await returns.
 */
using Android.App;
using Android.OS;
using Android.Util;
using Android.Widget;
using System;
using XNJCommuter.Droid.Resources;

namespace XNJCommuter.Droid
{
    [Activity(MainLauncher = true, Icon = "@drawable/icon", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, NoHistory = true, Theme = "@style/SplashTheme.Droid")]
    public class SplashActivity : Activity
    {
        static readonly string TAG = "X:" + typeof(SplashActivity).Name;

        SQLStorage clsDatabase = new SQLStorage();

        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            Android.Content.Intent MainIntent = new Android.Content.Intent(this, typeof(LiveDepartActivity));

            GetAndroidId();
            SaveSharedPref("FirstTimeFlag", "Y");

            await clsDatabase.GetAzureWebResponse("NB");

            StartActivity(MainIntent);

            // Finishing here, together with NoHistory, stops Back from returning to the splash.
            this.Finish();
        }

        void GetAndroidId()
        {
            //  use unique ANDROID id (hex string)
            string ANDROID_ID = Android.Provider.Settings.Secure.GetString(Android.App.Application.Context.ContentResolver, Android.Provider.Settings.Secure.AndroidId);
            SaveSharedPref("AndroidID", ANDROID_ID);
        }

        /// <summary>
        /// Writes one string into the preferences file named after the package. Apply saves in the
        /// background and Commit saves synchronously, so the same edit is stored by both calls.
        /// </summary>
        void SaveSharedPref(string pref_key, string pref_value)
        {
            Android.Content.Context c = Android.App.Application.Context;
            Android.Content.ISharedPreferencesEditor prefs = (c.GetSharedPreferences(Android.App.Application.Context.PackageName, Android.Content.FileCreationMode.Private)).Edit();

            prefs.PutString(pref_key, pref_value);
            prefs.Apply();
            prefs.Commit();
        }
    }
}
