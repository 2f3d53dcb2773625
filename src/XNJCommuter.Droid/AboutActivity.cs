/*
 * Android screen, locked to portrait, that inflates the AboutActivity layout when it is created
 * and has no other behaviour.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using XNJCommuter;

namespace XNJCommuter.Droid
{
    //This class is used to rate this app

	[Activity(Label = "Rate NJCommuter", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class AboutActivity : Activity
	{
		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.AboutActivity);

		}
	}

}
