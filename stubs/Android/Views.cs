// Stand-in for Android.Views, Android.Widget, Android.Webkit, Android.Graphics and Android.Util (Mono.Android):
// views keep what the app sets on them, and fire Click or ItemClick when the device taps them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    [Flags]
    public enum GravityFlags { Left = 3, CenterVertical = 16 }

    public enum TextAlignment { Inherit = 0, Center = 4 }

    public class View
    {
        public View(Context context) { Context = context; }

        public Context Context { get; }
        public int Id { get; set; }
        public ViewStates Visibility { get; set; }
        public Color BackgroundColor { get; private set; }
        public int BackgroundResource { get; private set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public bool Clickable { get; set; } = true;
        public event EventHandler Click;

        public void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
        public void SetBackgroundColor(Color color) => BackgroundColor = color;
        public void SetBackgroundResource(int resid) => BackgroundResource = resid;
        /// <summary>
        /// The height is ignored in this stub, unlike Android, which uses it as the view's minimum
        /// height when measuring.
        /// </summary>
        public void SetMinimumHeight(int minHeight) { }
        /// <summary>
        /// Padding is ignored in this stub, unlike Android, which stores it and uses it in layout.
        /// </summary>
        public void SetPadding(int left, int top, int right, int bottom) { }
        /// <summary>
        /// Always false in this stub, whatever the content, unlike Android, which reports whether
        /// the view can still scroll that way.
        /// </summary>
        public bool CanScrollVertically(int direction) => false;

        public View FindViewById(int id) =>
            Id == id ? this : (this as ViewGroup)?.Children.Select(c => c.FindViewById(id)).FirstOrDefault(v => v != null);

        public T FindViewById<T>(int id) where T : View => FindViewById(id) as T;
    }

    public class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context) { }

        public IReadOnlyList<View> Children => children;

        public void AddView(View child) => children.Add(child);
        public void AddView(View child, int index) => children.Insert(index, child);
        public void RemoveAllViewsInLayout() => children.Clear();

        public class LayoutParams
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height) { Width = width; Height = height; }

            public int Width { get; set; }
            public int Height { get; set; }
        }
    }

    public class LayoutInflater
    {
        readonly Context context;

        public LayoutInflater(Context context) { this.context = context; }

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Host.Inflate(resource, context);
            if (attachToRoot) root.AddView(view);
            return view;
        }
    }
}

namespace Android.Widget
{
    public enum Orientation { Horizontal = 0, Vertical = 1 }

    public enum ToastLength { Short = 0, Long = 1 }

    public class TextView : View
    {
        public TextView(Context context) : base(context) { }

        public string Text { get; set; } = "";
        public Color TextColor { get; private set; }

        public void SetText(string text, BufferType type) => Text = text;
        /// <summary>
        /// The size is ignored in this stub, unlike Android, which converts it by the unit and
        /// applies it.
        /// </summary>
        public void SetTextSize(ComplexUnitType unit, float size) { }
        public void SetTypeface(Typeface tf, TypefaceStyle style) { }
        public void SetTextColor(Color color) => TextColor = color;
        public void SetWidth(int pixels) { }
        public void SetHeight(int pixels) { }

        public enum BufferType { Normal, Spannable, Editable }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }

        public int ImageResource { get; private set; }

        public void SetImageResource(int resId) => ImageResource = resId;
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
    }

    public class Space : View
    {
        public Space(Context context) : base(context) { }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }

        public Orientation Orientation { get; set; }

        /// <summary>
        /// Gravity is ignored in this stub, unlike Android, which uses it to place the children.
        /// </summary>
        public void SetGravity(GravityFlags gravity) { }

        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, float weight) : base(width, height) { Weight = weight; }

            public float Weight { get; set; }
            public GravityFlags Gravity { get; set; }
        }
    }

    public class AdapterView : ViewGroup
    {
        public AdapterView(Context context) : base(context) { }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(int position) { Position = position; }

            public int Position { get; }
        }
    }

    public class ListView : AdapterView
    {
        public ListView(Context context) : base(context) { }

        public BaseAdapter Adapter { get; set; }
        public event EventHandler<ItemClickEventArgs> ItemClick;

        public Java.Lang.Object GetItemAtPosition(int position) => Adapter.GetItem(position);
        public void PerformItemClick(int position) => ItemClick?.Invoke(this, new ItemClickEventArgs(position));
    }

    public abstract class BaseAdapter
    {
        public abstract int Count { get; }
        public virtual Java.Lang.Object GetItem(int position) => null;
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        /// <summary>
        /// Nothing is notified in this stub, so no view is rebuilt, unlike Android, where attached
        /// list views refresh their rows.
        /// </summary>
        public void NotifyDataSetChanged() { }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
    }

    // Shows each item's text in a TextView, as android.R.layout.simple_list_item_1 does.
    public class ArrayAdapter : BaseAdapter
    {
        readonly Context context;
        readonly IList objects;

        protected ArrayAdapter(Context context, IList objects)
        {
            this.context = context;
            this.objects = objects;
        }

        public override int Count => objects.Count;
        public override Java.Lang.Object GetItem(int position) => new Java.Lang.Object(objects[position]);
        public override long GetItemId(int position) => position;

        public override View GetView(int position, View convertView, ViewGroup parent) =>
            new TextView(context) { Text = objects[position]?.ToString() };
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        /// <summary>
        /// The layout id is ignored in this stub, and every row is a plain TextView, unlike
        /// Android, which inflates that layout for each row.
        /// </summary>
        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects) : base(context, (IList)objects) { }
    }

    public class Toast
    {
        readonly string text;

        Toast(string text) { this.text = text; }

        /// <summary>
        /// The duration is ignored in this stub, unlike Android, which shows the toast for a short
        /// or long time.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        public void Show() => Host.Toasts.Add(text);
    }
}

namespace Android.Webkit
{
    public class WebSettings
    {
        public bool JavaScriptEnabled { get; set; }
    }

    // Keeps the URL that it loads; there is no renderer.
    public class WebView : View
    {
        public WebView(Context context) : base(context) { }

        public WebSettings Settings { get; } = new WebSettings();
        public string Url { get; private set; }

        public void LoadUrl(string url) => Url = url;
    }
}

namespace Android.Graphics
{
    public enum TypefaceStyle { Normal = 0, Bold = 1 }

    public class Typeface { }

    public struct Color
    {
        public Color(int argb) { Argb = argb; }

        public int Argb { get; }

        public static Color Gray => new Color(unchecked((int)0xFF888888));

        public static Color ParseColor(string colorString)
        {
            var argb = uint.Parse(colorString.TrimStart('#'), NumberStyles.HexNumber);
            // Only hex forms parse in this stub, and a seven-character string such as "#336699"
            // gets full alpha; a colour name such as "red" throws FormatException here, unlike
            // Android, which accepts a set of names.
            return new Color(unchecked((int)(colorString.Length == 7 ? argb | 0xFF000000 : argb)));
        }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable { }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) { Color = color; }

        public Color Color { get; }
    }
}

namespace Android.Util
{
    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2 }
}

namespace com.refractored.fab
{
    // Stand-in for the com.refractored.fab library's FloatingActionButton and its resource ids.
    public class FloatingActionButton : Android.Widget.ImageButton
    {
        public FloatingActionButton(Context context) : base(context) { }
    }

    public class Resource
    {
        public class Attribute
        {
            public static int fab_colorDisabled, fab_colorNormal, fab_colorPressed, fab_colorRipple, fab_shadow, fab_size,
                layoutManager, reverseLayout, spanCount, stackFromEnd;
        }

        public class Color
        {
            public static int fab_material_blue_500;
        }

        public class Dimension
        {
            public static int fab_elevation_lollipop, fab_scroll_threshold, fab_shadow_size, fab_size_mini, fab_size_normal,
                item_touch_helper_max_drag_scroll_per_frame;
        }

        public class Drawable
        {
            public static int fab_shadow, fab_shadow_mini;
        }

        public class Id
        {
            public static int item_touch_helper_previous_elevation, mini, normal;
        }

        public class Styleable
        {
            public static int[] FloatingActionButton, RecyclerView;
            public static int FloatingActionButton_fab_colorDisabled, FloatingActionButton_fab_colorNormal,
                FloatingActionButton_fab_colorPressed, FloatingActionButton_fab_colorRipple, FloatingActionButton_fab_shadow,
                FloatingActionButton_fab_size, RecyclerView_android_orientation, RecyclerView_layoutManager,
                RecyclerView_reverseLayout, RecyclerView_spanCount, RecyclerView_stackFromEnd;
        }
    }
}
