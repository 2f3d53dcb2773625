/*
 * Fetches a station's live departure page. ParseHTMLPageLiveDepart asks ClassSchedule for the
 * station's address and reads it with a GET. It then sends an empty POST to the same address and
 * returns that response as text.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;



namespace XNJCommuter.Droid
{
	/* This class fetches the live departure page for a station */
	class clsDroidGeneralParser
	{
		ClassSchedule clsSchedule = new ClassSchedule();
		CommuterCls clsCommute = new CommuterCls();



		public Object ParseHTMLPageLiveDepart(String stnLiveDepartCode)
		{
			try
			{

				String clientURI = clsSchedule.getLiveDepartureURI(stnLiveDepartCode);
				var WebPageClient = clsSchedule.GetWebClientHTML(clientURI);

				return clsSchedule.PostWebPageHTML(clientURI).ToString();
			}

			catch(Exception e)
			{
				// Failures come back as ordinary text beginning "Error : " rather than as an
				// exception, so callers must inspect the returned string.
				return "Error : " + e.Message;

			}

		}

		/// <summary>
		/// Returns the text between value=" and the next quote, found after the first __VIEWSTATE
		/// marker. If the marker is absent, IndexOf gives -1, and the second search throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		private string ExtractViewState(string s)
		{
			string viewStateNameDelimiter = "__VIEWSTATE";
			string valueDelimiter = "value=\"";

			int viewStateNamePosition = s.IndexOf(viewStateNameDelimiter);
			int viewStateValuePosition = s.IndexOf(valueDelimiter, viewStateNamePosition) + valueDelimiter.Length;
			int viewStateEndPosition = s.IndexOf("\"", viewStateValuePosition);

			return s.Substring(viewStateValuePosition, viewStateEndPosition - viewStateValuePosition);
		}


	}

}
