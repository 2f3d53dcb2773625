// The console that plays the phone: it launches the app's MainLauncher activity, reads the device's
// commands (tap ID, pick ID N, tab TEXT, back) one a line from standard input and prints the screen after each.
// Start options: --installed PACKAGE (repeatable), --data DIR (the app's files folder, default ./device-data).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Views;
using Android.Webkit;
using Android.Widget;

var data = "device-data";
for (int i = 0; i + 1 < args.Length; i += 2)
{
    if (args[i] == "--installed") Host.Installed.Add(args[i + 1]);
    else if (args[i] == "--data") data = args[i + 1];
}
Directory.CreateDirectory(Path.Combine(data, "Documents")); // the app's files folder, SpecialFolder.Personal
Environment.SetEnvironmentVariable("HOME", Path.GetFullPath(data));

Host.Launch(typeof(XNJCommuter.Droid.Resource).Assembly);
PrintScreen();
for (string line; (line = Console.ReadLine()) != null;)
{
    var words = line.Trim().Split(' ', 2);
    var arg = words.Length > 1 ? words[1] : "";
    var top = Host.Top;
    if (words[0] == "back") Host.Run(Host.Back);
    else if (top == null) Console.WriteLine("the app is closed");
    else if (words[0] == "tab" && top.ActionBar.Tabs.FirstOrDefault(t => t.Text == arg) is ActionBar.Tab tab)
        Host.Run(() => top.ActionBar.SelectTab(tab));
    else if (words[0] == "tap" && Find(top, arg) is View view)
        Host.Run(view.PerformClick);
    else if (words[0] == "pick" && arg.Split(' ') is [var id, var n] && Find(top, id) is ListView list && int.TryParse(n, out var position))
        Host.Run(() => list.PerformItemClick(position));
    else
    {
        Console.WriteLine("unknown command or no such view: " + line);
        continue;
    }
    PrintScreen();
}

static View Find(Activity activity, string id) =>
    activity.Dialog?.View?.FindViewById(Host.IdOf(id)) ?? activity.Content?.FindViewById(Host.IdOf(id));

static void PrintScreen()
{
    var top = Host.Top;
    Console.WriteLine(top == null ? "== the app is closed" : $"== {top.GetType().Name}: {top.Title}");
    if (top?.ActionBar.Tabs.Count > 0)
        Console.WriteLine("tabs: " + string.Join("  ", top.ActionBar.Tabs.Select(t => t == top.ActionBar.SelectedTab ? $"[{t.Text}]" : t.Text)));
    if (top?.Content != null)
        foreach (var line in Lines(top.Content)) Console.WriteLine(line);
    foreach (var toast in Host.Toasts) Console.WriteLine("toast: " + toast);
    if (top?.Dialog != null)
    {
        Console.WriteLine("dialog: " + top.Dialog.Message);
        if (top.Dialog.View != null)
            foreach (var line in Lines(top.Dialog.View)) Console.WriteLine("  " + line);
    }
    foreach (var app in Host.Launched) Console.WriteLine("launched: " + app);
    Host.Toasts.Clear();
    Host.Launched.Clear();
    Console.WriteLine();
}

// The visible views in layout order: each with its id where it has one, and its text;
// a group of views without ids is one line, a list shows its items numbered.
static IEnumerable<string> Lines(View view)
{
    if (view.Visibility == ViewStates.Gone) yield break;
    var name = view.Id != 0 ? Host.IdName(view.Id) : null;
    var text = view switch { TextView t => t.Text, WebView w => w.Url, _ => null };
    text = string.Join(" ", (text ?? "").Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries));
    if (name != null || text != "")
        yield return name == null ? text : text == "" ? name : name + ": " + text;
    if (view is ListView { Adapter: { } adapter } list)
        for (int i = 0; i < adapter.Count; i++)
            yield return $"  {i}. " + string.Join(" | ", Lines(adapter.GetView(i, null, list)));
    else if (view is ViewGroup group && name == null && !group.Children.Any(HasId))
        yield return string.Join(" | ", group.Children.SelectMany(Lines).Where(l => l != ""));
    else if (view is ViewGroup parent)
        foreach (var line in parent.Children.SelectMany(Lines)) yield return line;
}

static bool HasId(View view) => view.Id != 0 || view is ViewGroup g && g.Children.Any(HasId);
