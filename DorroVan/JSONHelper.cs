/*
 * Posts raw text to one fixed URL and returns the response body as a string.
 */
using System;
using System.Net;
using System.IO;

namespace DorroVan
{
    class JSONHelper
	{
		#region + VARIABLES +

		string _strURLHost;

		#endregion + VARIABLES +

		#region + CONSTRUCTORS +
		public JSONHelper(string strURLHost)
		{
			// A null or empty host is rejected here, so CallRAW always has a URL.
			if (strURLHost != null && strURLHost != "")
			{
				_strURLHost = strURLHost;
			}
			else
			{
				throw new ArgumentException();
			}
		}
		#endregion + CONSTRUCTORS +

		#region + METHODS +

		public string CallRAW(string strPostData)
		{
			string strResponse = "";

            // Any failure, such as a network error or an HTTP error status, is swallowed, and ""
            // is returned.
            try {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_strURLHost);
                request.Method = "POST";
                StreamWriter myWriter = new StreamWriter(request.GetRequestStream());
                myWriter.Write(strPostData);
                // Closing the writer finishes the request body before GetResponse sends the
                // request.
                myWriter.Close();
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    strResponse = reader.ReadToEnd();
                }
            } catch (Exception) {
            }
			return strResponse;
		}
		#endregion + METHODS +
	}
}
