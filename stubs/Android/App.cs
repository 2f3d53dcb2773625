// Stand-in for Android.App (Mono.Android): activities, the action bar, dialogs, alarms.
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
    }

    public class Application : Context
    {
        public static Context Context => Host.Application;
    }

    public class Activity : Context
    {
        public Intent Intent { get; set; }
        public string Title { get; set; }
        public AlertDialog Dialog { get; internal set; }
        public View Content { get; private set; }
        public ActionBar ActionBar { get; } = new ActionBar();
        public Application Application => Host.Application;
        public LayoutInflater LayoutInflater => new LayoutInflater(this);
        internal bool NoHistory => GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true;

        internal void Create()
        {
            Title = Host.Text(GetType().GetCustomAttribute<ActivityAttribute>()?.Label);
            OnCreate(null);
        }

        protected virtual void OnCreate(Bundle savedInstanceState) { }

        public void SetContentView(int layoutResID) => Content = Host.Inflate(layoutResID, this);

        public T FindViewById<T>(int id) where T : View => Content?.FindViewById<T>(id);

        public void Finish() => Host.BackStack.Remove(this);

        /// <summary>
        /// Only the alarm service name gives an object here, and a new AlarmManager on each call;
        /// every other name gives null, unlike Android, which returns a system service for each of
        /// its known names.
        /// </summary>
        public object GetSystemService(string name) => name == AlarmService ? new AlarmManager() : null;
    }

    public enum ActionBarNavigationMode { Standard, List, Tabs }

    public class ActionBar
    {
        public ActionBarNavigationMode NavigationMode { get; set; }
        public List<Tab> Tabs { get; } = new List<Tab>();
        public Tab SelectedTab { get; private set; }

        public Tab NewTab() => new Tab();

        public void AddTab(Tab tab)
        {
            Tabs.Add(tab);
            if (Tabs.Count == 1) SelectTab(tab);
        }

        public void SelectTab(Tab tab)
        {
            if (tab == SelectedTab) return;
            SelectedTab = tab;
            tab.Select();
        }

        /// <summary>
        /// The drawable is ignored in this stub, so the action bar keeps no background, unlike
        /// Android, which paints it.
        /// </summary>
        public void SetBackgroundDrawable(Drawable d) { }

        public class Tab
        {
            public string Text { get; private set; }
            public Java.Lang.Object Tag { get; private set; }
            public event EventHandler<TabEventArgs> TabSelected;

            internal void Select() => TabSelected?.Invoke(this, new TabEventArgs());

            public Tab SetText(string text) { Text = text; return this; }
            public Tab SetTag(Java.Lang.Object tag) { Tag = tag; return this; }
            public Tab SetIcon(int resId) => this;
        }

        public class TabEventArgs : EventArgs { }
    }

    public class AlertDialog
    {
        readonly Context context;

        AlertDialog(Context context) { this.context = context; }

        public string Message { get; private set; }
        public View View { get; private set; }

        public void SetView(View view) => View = view;
        public void SetMessage(string message) => Message = message;
        public void Show() => ((Activity)context).Dialog = this;

        public class Builder
        {
            readonly Context context;
            public Builder(Context context) { this.context = context; }
            public AlertDialog Create() => new AlertDialog(context);
        }
    }

    public enum AlarmType { ElapsedRealtime = 3 }

    [Flags]
    public enum PendingIntentFlags { UpdateCurrent = 134217728 }

    public class PendingIntent
    {
        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags) =>
            new PendingIntent();
    }

    public class AlarmManager
    {
        /// <summary>
        /// Nothing is scheduled in this stub, so the pending broadcast never fires, unlike Android,
        /// which delivers it at the trigger time.
        /// </summary>
        public void Set(AlarmType type, long triggerAtMillis, PendingIntent operation) { }
    }
}
