// Stand-in for Android.OS, Android.Runtime, Android.Net, Android.Resource and Java.Lang (Mono.Android).
using System.Diagnostics;

namespace Android.OS
{
    public class Bundle { }

    public static class SystemClock
    {
        public static long ElapsedRealtime() => Stopwatch.GetTimestamp() * 1000 / Stopwatch.Frequency;
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }
}

namespace Android.Net
{
    public class Uri { }
}

namespace Android
{
    public class Resource
    {
        public class Layout
        {
            public const int SimpleListItem1 = 17367043;
        }
    }
}

namespace Java.Lang
{
    // What list items and tab tags are handed back as: ToString gives the item's text.
    public class Object
    {
        readonly object value;

        public Object(object value) { this.value = value; }

        public override string ToString() => value?.ToString();

        public static implicit operator Object(string value) => new Object(value);
    }
}
