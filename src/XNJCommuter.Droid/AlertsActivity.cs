/*
 * Android screen that lists rail service alerts. When created it switches the action bar to tab
 * navigation, loads its layout, and sets its title to the time-of-day greeting from CommuterCls.
 * It then awaits ClassSchedule.GetAlertRSS and binds the returned alerts to the list view through
 * CustomAlertsAdapter. Any failure while loading is caught, and the list is left without an
 * adapter.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using XNJCommuter.Droid.Resources;
using XNJCommuter;

namespace XNJCommuter.Droid
{
    //This class shows the rail service alerts
    [Activity(Label = "Alerts", Icon = "@drawable/icon", NoHistory = false)]
    public class AlertsActivity : Activity
    {
		CommuterCls clsCommute = new CommuterCls();
		List<String> AlertItems = new List<String>();
		List<Alert2Line> Alert2LineItem = new List<Alert2Line> ();

		ClassSchedule clsSchedule = new ClassSchedule();
		ArrayAdapter ListAdapter; 


		protected override async void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
			ActionBar.NavigationMode = ActionBarNavigationMode.Tabs;
            SetContentView(Resource.Layout.AlertsActivity);


			try
			{

				this.Title = clsCommute.GetTimeGreeting ();
				var ListAlerts=FindViewById<ListView>(Resource.Id.AlertsListResults);

				// 'Y' keeps only feed items marked as rail-line alerts. Because OnCreate is async
				// void, it returns at this await, and the adapter is bound when the feed arrives.
				Alert2LineItem = await clsSchedule.GetAlertRSS('Y');

				CustomAlertsAdapter alertsAdapter = new CustomAlertsAdapter(this, 
					Resource.Layout.AlertsAdapterActivity, Alert2LineItem);


				ListAlerts.Adapter = alertsAdapter;
			}
			catch(Exception e)
			{
			}

        }

    }

}
