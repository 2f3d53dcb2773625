// Stand-in for Android.Content, Android.Content.PM, Android.Content.Res and Android.Provider (Mono.Android).
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;

namespace Android.Content
{
    public class Context
    {
        public const string AlarmService = "alarm";

        public string PackageName => Host.PackageName;
        public PackageManager PackageManager => Host.PackageManager;
        public ContentResolver ContentResolver { get; } = new ContentResolver();
        public Resources Resources { get; } = new Resources();
        public AssetManager Assets { get; } = new AssetManager();

        public void StartActivity(Intent intent) => Host.StartActivity(intent);

        /// <summary>
        /// Preferences live only in Host's in-memory dictionaries and are lost when the process
        /// ends, unlike Android, which also writes them to a file that survives a restart.
        /// </summary>
        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            if (!Host.Preferences.TryGetValue(name, out var values))
                Host.Preferences[name] = values = new Dictionary<string, string>();
            return new SharedPreferences(values);
        }
    }

    public class ContentResolver { }

    public enum FileCreationMode { Private = 0 }

    [Flags]
    public enum ActivityFlags { NewTask = 268435456 }

    public class Intent
    {
        readonly Dictionary<string, object> extras = new Dictionary<string, object>();

        public Intent(Context packageContext, Type type) { Component = type; }
        public Intent(string action) { Action = action; }

        public Type Component { get; }
        public string Action { get; }
        public string Package { get; internal set; }
        public ActivityFlags Flags { get; private set; }

        public Intent PutExtra(string name, string value) { extras[name] = value; return this; }
        public Intent PutExtra(string name, int value) { extras[name] = value; return this; }
        public string GetStringExtra(string name) => extras.TryGetValue(name, out var value) ? value as string : null;
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
    }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        void Apply();
        bool Commit();
    }

    class SharedPreferences : ISharedPreferences, ISharedPreferencesEditor
    {
        readonly Dictionary<string, string> values;
        readonly Dictionary<string, string> edits = new Dictionary<string, string>();

        public SharedPreferences(Dictionary<string, string> values) { this.values = values; }

        public string GetString(string key, string defValue) => values.TryGetValue(key, out var value) ? value : defValue;
        public ISharedPreferencesEditor Edit() => new SharedPreferences(values);
        public ISharedPreferencesEditor PutString(string key, string value) { edits[key] = value; return this; }
        public void Apply() => Commit();

        public bool Commit()
        {
            foreach (var edit in edits) values[edit.Key] = edit.Value;
            return true;
        }
    }

    public class ContentValues : Dictionary<string, object>
    {
        public void Put(string key, string value) => this[key] = value;
        public void Put(string key, int value) => this[key] = value;
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Unspecified = -1, Portrait = 1 }

    [Flags]
    public enum PackageInfoFlags { MetaData = 128 }

    // Knows the packages that the device was told are installed.
    public class PackageManager
    {
        /// <summary>
        /// This stub returns the package name as a string, whereas Android returns a PackageInfo.
        /// </summary>
        public string GetPackageInfo(string packageName, PackageInfoFlags flags) =>
            Host.Installed.Contains(packageName) ? packageName : throw new NameNotFoundException(packageName);

        public Intent GetLaunchIntentForPackage(string packageName) =>
            Host.Installed.Contains(packageName) ? new Intent("android.intent.action.MAIN") { Package = packageName } : null;

        public IList<Intent> QueryIntentActivities(Intent intent, PackageInfoFlags flags) =>
            intent.Package != null && Host.Installed.Contains(intent.Package) ? new[] { intent } : new Intent[0];

        public class NameNotFoundException : Exception
        {
            public NameNotFoundException(string name) : base(name) { }
        }
    }
}

namespace Android.Content.Res
{
    public class Resources
    {
        public string GetString(int id) => Host.GetString(id);
    }

    public class AssetManager
    {
        public Stream Open(string fileName) => Host.OpenAsset(fileName);
    }
}

namespace Android.Provider
{
    public class Settings
    {
        public class Secure
        {
            public const string AndroidId = "android_id";
            /// <summary>
            /// The ID is random for each process, unlike Android, which keeps it the same across
            /// launches. Any other setting name gives null here, while Android looks it up.
            /// </summary>
            public static string GetString(Content.ContentResolver resolver, string name) => name == AndroidId ? Host.AndroidId : null;
        }
    }

    public class AlarmClock
    {
        public const string ActionSetAlarm = "android.intent.action.SET_ALARM";
        public const string ExtraHour = "android.intent.extra.alarm.HOUR";
        public const string ExtraMinutes = "android.intent.extra.alarm.MINUTES";
    }
}
