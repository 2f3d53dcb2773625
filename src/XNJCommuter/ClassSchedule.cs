/*
 * Builds the transit service's web addresses and reads their content. Three helpers append station
 * codes or fixed text to base addresses, and three readers fetch a page by GET, by WebClient, or
 * by an empty POST. GetAlertRSS downloads the rail advisories RSS feed, filters its items into
 * Alert2Line records, and sorts them newest first. Callers chain one of the address helpers into a
 * reader. The class keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Net;
using System.IO;
using System.Xml;

namespace XNJCommuter
{
	class ClassSchedule
	{
 		/// <summary>
 		/// Appends the origin and destination codes and DateTime.Now in its default culture text
 		/// form. The origin and destination description parameters are the same fixed text for any
 		/// codes passed.
 		/// </summary>
 		public string getScheduleURI(string stnCode1, string stnCode2)
		{
			var uri = "http://m.njtransit.com/mo/mo_servlet.srv?hdnPageAction=TrainSchedulesFrom";
			try
			{
				uri = uri + "&selOrigin=" +stnCode1 + "&selDestination=" + stnCode2 + "&OriginDescription=New+Brunswick&DestDescription=New York";
				uri = uri + "&txtDate=" + DateTime.Now;
				return uri;
			}
			catch
			{
				return "";
			}
		}
		#region RSS feed for Alerts

		/// <summary>
		/// Returns the same feed address for any line argument. It contains no await, so the task
		/// is already complete when returned.
		/// </summary>
		public async Task<string>getAlertsURI(string NJTransitLine="")
		{
			var uri = "http://www.njtransit.com/rss/RailAdvisories_feed.xml";
			try
			{
				return uri;
			}
			catch 
			{
				return "";

			}
		}

		/// <summary>
		/// The code is appended as given after the sid query parameter.
		/// </summary>
		public string getLiveDepartureURI(string stnLiveCode)
		{
			var uri = "http://dv.njtransit.com/mobile/tid-mobile.aspx?sid=";
			try
			{
				uri = uri + stnLiveCode;
				return uri;

			}
			catch
			{
				return "";

			}

		}

		/// <summary>
		/// Sends a GET with the Host header set to the address's authority and decodes the body as
		/// UTF-8, whatever charset the response declares.
		/// </summary>
		public string GetWebPageHTML(string WebPageURL)
		{
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(WebPageURL);
			request.Host = request.RequestUri.Authority;
			request.Method = "GET";
			WebResponse response = request.GetResponse();

			Stream HTMLstream = response.GetResponseStream();
			StreamReader readHTMLStream = new StreamReader(HTMLstream, System.Text.Encoding.UTF8);
			string HTMLsource = readHTMLStream.ReadToEnd();

			readHTMLStream.Close();
			response.Close();

			return HTMLsource;

		}

		public string GetWebClientHTML(string WebPageURL)
		{
			var client = new WebClient();
			var reader = new StreamReader(client.OpenRead(WebPageURL));

			var HTMLsource = reader.ReadToEnd();
			reader.Close();
			client.Dispose();

			return HTMLsource;

		}


		/// <summary>
		/// Sends a POST whose body is empty: ContentLength is 0, and the request stream is opened
		/// and closed without writing. The request has a 60-second timeout, and the response text
		/// is returned trimmed.
		/// </summary>
		public string PostWebPageHTML(string WebPageURL)
		{
			WebRequest request = WebRequest.Create(WebPageURL);

			request.ContentType = "text/html";
			request.Method = "POST";
			request.Timeout = 60000;
			request.ContentLength = 0;

            // Get the request stream.
			Stream dataStream = request.GetRequestStream();

            // Close the Stream object.
            dataStream.Close();

            // Get the response.
            WebResponse response = request.GetResponse();

			if (response == null)
				return null;

            
			var HTMLsource = new StreamReader(response.GetResponseStream()).ReadToEnd().Trim();
				


			return HTMLsource;

		}

		/// <summary>
		/// Any filter character other than 'Y' keeps every item. With either setting, items whose
		/// description mentions printable timetables are dropped.
		/// </summary>
		public async Task<List<Alert2Line>> GetAlertRSS(char filterServiceOnly = 'N')
		{
			List<Alert2Line> AlertList = new List<Alert2Line>();

			try
			{

				var datasource = WebRequest.Create(await getAlertsURI("")).GetResponse().GetResponseStream();

				var doc = new XmlDocument();
				// With no resolver, external DTDs and entities referenced by the feed are not
				// fetched.
				doc.XmlResolver = null;
				doc.Load(datasource);


				var nsmgr = new XmlNamespaceManager(doc.NameTable);
				nsmgr.AddNamespace("dc", doc.DocumentElement.GetNamespaceOfPrefix("dc"));
				nsmgr.AddNamespace("content", doc.DocumentElement.GetNamespaceOfPrefix("content"));

				// Only item elements under the rss root's channel are read.
				XmlNodeList itemlist = doc.SelectNodes("rss/channel/item");

				for (int i = 0; i < itemlist.Count; i++)
				{

					var item = new AlertsFeedItem();
					var alertItem = new Alert2Line();

					if (itemlist[i].SelectSingleNode("title") != null)
					{
						item.Title = itemlist[i].SelectSingleNode("title").InnerText;
					}
					if (itemlist[i].SelectSingleNode("link") != null)
					{
						item.Link = itemlist[i].SelectSingleNode("link").InnerText;
					}
					if (itemlist[i].SelectSingleNode("guid") != null)
					{
						item.GUID = itemlist[i].SelectSingleNode("guid").InnerText;
					}
					if (itemlist[i].SelectSingleNode("pubDate") != null)
					{
						// Convert.ToDateTime uses the current culture. A pubDate it cannot parse
						// throws, the catch rethrows, and the whole load ends.
						item.PubDate = Convert.ToDateTime(itemlist[i].SelectSingleNode("pubDate").InnerText);
					}
					if (itemlist[i].SelectSingleNode("description") != null)
					{
						item.Description = itemlist[i].SelectSingleNode("description").InnerText;
					}

					// An item without a description leaves Description null, and Contains then
					// throws. GUID is read only when the filter is 'Y', because || short-circuits.
					if (item.Description.Contains("Printable Timetables") == false)
					{
						if (filterServiceOnly != 'Y' || item.GUID.Contains("rel=Rail&selLine"))
						{
							alertItem.Title = item.Title;
							alertItem.Description = item.Description;
							AlertList.Add(alertItem);
						}
					}
				}

			}

			catch (Exception g)
			{
				throw;

			}

			// Parses each Title as a date and compares y to x, so the title with the later time
			// sorts first. A title that is not a date throws here, outside the try.
			AlertList.Sort((x, y) => Convert.ToDateTime(y.Title).CompareTo(Convert.ToDateTime(x.Title)));


			return AlertList;

		}

		#endregion




    }
}
