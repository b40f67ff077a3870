/*
 * Talks to a web customer service whose base URL comes from the webcustomer_link setting, adding
 * an action query parameter. Network and parsing exceptions are swallowed.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;

namespace rental.Master {
	public static class WebCustomer {
		/// <summary>
		/// Sends the update request linking a web customer id to a local customer id; the response
		/// is ignored.
		/// </summary>
		public static void SaveCustomer( long pWebCustomerAutoID, long pLocalCustomerAutoID ) {
			bool aResult = false;
			string aLink = Common.GetSetting("webcustomer_link", "");
			if ( !string.IsNullOrEmpty(aLink) ) {
				try {
					aResult = false;
					using ( WebClient client = new WebClient() ) {
						// Adds the parameter with '&' or '?' depending on whether the URL already
						// has a query string.
						if ( aLink.IndexOf("?") >= 0 )
							aLink += "&action=update";
						else
							aLink += "?action=update";
						aLink += "&id=" + pWebCustomerAutoID.ToString() + "&downid=" + pLocalCustomerAutoID.ToString();
						var json = client.DownloadString(aLink);
					}
				} catch( Exception ) { }
			}
		}

		/// <summary>
		/// Fetches the latest web customer as a string-to-string JSON object; the empty dictionary
		/// is returned when the setting is empty or the request throws.
		/// </summary>
		public static Dictionary<string, string> GetData() {
			Dictionary<string, string> aData = new Dictionary<string, string>();
			bool aResult = false;
			string aLink = Common.GetSetting("webcustomer_link", "");
			if ( !string.IsNullOrEmpty(aLink) ) {
				try {
					aResult = false;
					using ( WebClient client = new WebClient() ) {
						if ( aLink.IndexOf("?") >= 0 )
							aLink += "&action=last";
						else
							aLink += "?action=last";
						// Decodes the response as UTF-8 so non-ASCII field values are read
						// correctly.
						client.Encoding = UTF8Encoding.UTF8;
						var json = client.DownloadString(aLink);
						if ( !string.IsNullOrEmpty(json) ) {
							aData = JsonConvert.DeserializeObject<Dictionary<string, string>>(json);
							aResult = true;
						}
					}
				} catch ( Exception ) { }
			}
			return aData;
		}
	}
}
