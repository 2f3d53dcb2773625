/*
 * Binds a list of Alert2Line items to an Android list view. Count and the indexer read the shared
 * listAlerts list. GetView reuses or inflates one customAlertsList row per position and fills its
 * Text1 and Text2 views with that item's Title and Description.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using Java.Lang;
using System.Collections.Generic;
using Android.App;

namespace XNJCommuter.Droid.Resources
{
    public class CustomAlertsAdapter : BaseAdapter<Alert2Line>
    {
        public List<Alert2Line> listAlerts = new List<Alert2Line>();
        private Activity context;

        public CustomAlertsAdapter(Activity context, int resource, List<Alert2Line> lAlerts)
        {
            this.context = context;
            // Keeps a reference to the caller's list, not a copy, so Count and GetView see
            // whatever that list holds at call time.
            this.listAlerts = lAlerts;
        }

        public override int Count
        {
            get { return listAlerts.Count; }
        }

        public override Alert2Line this[int position]
        {
            get { return listAlerts[position]; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = listAlerts[position];

            View view = convertView;
            // A recycled row is reused only when it is a LinearLayout. A null or other view gets a
            // new row, inflated without being attached to the parent.
            if (convertView == null || !(convertView is LinearLayout))
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.customAlertsList, parent, false);
            }

            var txtAlertTitle = view.FindViewById(Resource.Id.Text1) as TextView;
            var txtAlertDescription = view.FindViewById(Resource.Id.Text2) as TextView;

            txtAlertTitle.SetText(item.Title, TextView.BufferType.Normal);
            txtAlertDescription.SetText(item.Description, TextView.BufferType.Normal);

            return view;
        }

        public override long GetItemId(int position)
        {
            // The id is just the position, so ids run from 0 to Count-1.
            return position;
        }
    }
}
