// Stand-in for Android's host: the device's activities and back stack, its main thread,
// and the app's resource files (layouts, strings, assets, manifest) read from the build output.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public static class Host
    {
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        static readonly MainLoop loop = new MainLoop();
        static readonly Dictionary<string, string> strings = new Dictionary<string, string>();
        static Type R;

        public static readonly List<Activity> BackStack = new List<Activity>();
        public static readonly List<string> Toasts = new List<string>();
        public static readonly List<string> Launched = new List<string>();
        public static readonly HashSet<string> Installed = new HashSet<string>();
        public static readonly string AndroidId = Guid.NewGuid().ToString("N").Substring(0, 16);
        public static readonly PackageManager PackageManager = new PackageManager();
        public static string PackageName { get; private set; }
        public static Application Application { get; } = new Application();
        public static Activity Top => BackStack.LastOrDefault();
        internal static readonly Dictionary<string, Dictionary<string, string>> Preferences = new Dictionary<string, Dictionary<string, string>>();

        static string AppFile(string path) => Path.Combine(AppContext.BaseDirectory, path);

        // Starts the app's MainLauncher activity and waits until the main thread is idle.
        public static void Launch(Assembly app)
        {
            R = app.GetTypes().First(t => t.Name == "Resource" && t.GetNestedType("Layout") != null);
            PackageName = (string)XDocument.Load(AppFile("Properties/AndroidManifest.xml")).Root.Attribute("package");
            foreach (var s in XDocument.Load(AppFile("Resources/values/Strings.xml")).Root.Elements("string"))
                strings[(string)s.Attribute("name")] = s.Value;
            var main = app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            Run(() => Application.StartActivity(new Intent(Application, main)));
        }

        // Runs an action on the main thread, then waits until the app has settled.
        public static void Run(Action action)
        {
            loop.Post(_ => action(), null);
            var deadline = DateTime.UtcNow.AddSeconds(120);
            for (int quiet = 0; quiet < 3 && DateTime.UtcNow < deadline; quiet = loop.Idle ? quiet + 1 : 0)
                Thread.Sleep(20);
        }

        // The back key: closes the open dialog, else the top activity.
        public static void Back()
        {
            if (Top?.Dialog != null) Top.Dialog = null;
            else if (Top != null) Top.Finish();
        }

        /// <summary>
        /// An intent without a component is only recorded in Launched, under its package or else
        /// its action. Android would start the matching app, or throw ActivityNotFoundException.
        /// </summary>
        internal static void StartActivity(Intent intent)
        {
            if (intent.Component == null)
            {
                Launched.Add(intent.Package ?? intent.Action);
                return;
            }
            loop.Post(_ =>
            {
                var activity = (Activity)Activator.CreateInstance(intent.Component);
                activity.Intent = intent;
                if (Top != null && Top.NoHistory) BackStack.Remove(Top);
                BackStack.Add(activity);
                activity.Create();
            }, null);
        }

        static string NameOf(string kind, int id) =>
            R.GetNestedType(kind).GetFields().FirstOrDefault(f => f.IsLiteral && (int)f.GetValue(null) == id)?.Name;

        public static string IdName(int id) => NameOf("Id", id);

        public static int IdOf(string name) => (int)(R.GetNestedType("Id").GetField(name)?.GetValue(null) ?? 0);

        internal static string GetString(int id) => strings[NameOf("String", id)];

        internal static string Text(string value) =>
            value != null && value.StartsWith("@string/") ? strings[value.Substring(8)] : value;

        internal static Stream OpenAsset(string name) => File.OpenRead(AppFile(Path.Combine("Assets", name)));

        internal static View Inflate(int layout, Context context) =>
            Build(XDocument.Load(AppFile("Resources/layout/" + NameOf("Layout", layout) + ".axml")).Root, context);

        static View Build(XElement element, Context context)
        {
            var name = element.Name.LocalName;
            var type = typeof(View).Assembly.GetType(name) ?? new[] { "Android.Widget.", "Android.Views.", "Android.Webkit." }
                .Select(ns => typeof(View).Assembly.GetType(ns + name)).First(t => t != null);
            // Only android:id, visibility "gone" and android:text are applied. Android's inflater
            // also applies every other attribute, which this stub ignores.
            var view = (View)Activator.CreateInstance(type, context);
            var id = (string)element.Attribute(android + "id");
            if (id != null) view.Id = IdOf(id.Substring(id.IndexOf('/') + 1));
            if ((string)element.Attribute(android + "visibility") == "gone") view.Visibility = ViewStates.Gone;
            if (view is TextView text) text.Text = Text((string)element.Attribute(android + "text")) ?? "";
            foreach (var child in element.Elements())
                ((ViewGroup)view).AddView(Build(child, context));
            return view;
        }

        // The main thread: runs posted work one item at a time and counts the async void methods in flight.
        sealed class MainLoop : SynchronizationContext
        {
            readonly BlockingCollection<(SendOrPostCallback, object)> queue = new BlockingCollection<(SendOrPostCallback, object)>();
            int pending, busy;

            public MainLoop()
            {
                new Thread(() =>
                {
                    SetSynchronizationContext(this);
                    foreach (var (callback, state) in queue.GetConsumingEnumerable())
                    {
                        // An exception from posted work is printed and the loop carries on,
                        // whereas on Android an uncaught main-thread exception ends the app.
                        try { callback(state); }
                        catch (Exception e) { Console.Error.WriteLine("app: " + e); }
                        finally { Interlocked.Decrement(ref busy); }
                    }
                }) { IsBackground = true, Name = "main" }.Start();
            }

            public bool Idle => Volatile.Read(ref busy) == 0 && Volatile.Read(ref pending) == 0;

            public override void Post(SendOrPostCallback d, object state)
            {
                Interlocked.Increment(ref busy);
                queue.Add((d, state));
            }

            public override void Send(SendOrPostCallback d, object state) => d(state);
            public override void OperationStarted() => Interlocked.Increment(ref pending);
            public override void OperationCompleted() => Interlocked.Decrement(ref pending);
        }
    }
}
