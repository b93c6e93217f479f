using System;
using System.Net;
using System.Net.Sockets;
using System.Collections.Specialized;

namespace IPToCountryLib
{
	/// <summary>
	/// class for IP and Country functions
	/// </summary>
	public class IPToCountry
	{
		public static string GetIP(NameValueCollection nameValueCollection)
		{
			string ip = String.Empty;
			// An empty collection returns an empty string, while a missing REMOTE_ADDR returns
			// null.
			if(nameValueCollection != null && nameValueCollection.Count >= 1)
			{
				// Fetch the IP address from the request header
				ip = nameValueCollection["HTTP_X_FORWARDED_FOR"];

				// Without a forwarded address, fall back to the remote address of the connection.
				if (String.IsNullOrEmpty(ip))
				{
					ip = nameValueCollection["REMOTE_ADDR"];
				}
				else
				{
					// When the request passed through more than one firewall or server, keep only the first address in the list.
					int pos = -1;
					if((pos = ip.IndexOf(",")) > -1) 
					{
						ip = ip.Substring(0, pos);
					}
				}
			}
			return ip;
		}

		public bool GetCountry(string userHostIpAddress, out string countryName)
		{
			bool bRetVal = false;
			countryName = String.Empty;

			IPAddress ipAddress;

			if (!String.IsNullOrEmpty(userHostIpAddress))
			{
				// Only a parseable address is looked up; otherwise the result is false with an
				// empty country name.
				if (IPAddress.TryParse(userHostIpAddress, out ipAddress))
				{
					countryName = WorldDomination.Net.IPAddressExtensions.Country(ipAddress);
					bRetVal = true;
				}
			}
			return bRetVal;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public IPToCountry ()
		{
		}
	}
}
