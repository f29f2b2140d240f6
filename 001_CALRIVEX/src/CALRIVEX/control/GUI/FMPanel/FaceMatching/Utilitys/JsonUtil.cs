using System.IO;
using System.Net;
using System.Text;

namespace CALRIVEX.control.GUI.FMPanel.FaceMatching.Utilitys
{
	/// <summary>
	/// Requests to a face server: JSON posted over HTTP, answered with JSON and the interface
	/// headers. Each request carries the check key made for the server's address.
	/// </summary>
	public class JsonUtil
	{
		private static string _checkKey = string.Empty;

		/// <summary>
		/// Makes the check key for the server at ipAddr: the MD5 of the address, in hexadecimal.
		/// </summary>
		public static void SetCheckKey(string ipAddr)
		{
			_checkKey = CommonUtil.GetHash(ipAddr, CommonUtil.EHASHTYPE.MD5);
		}

		public static string GetCheckKey()
		{
			return _checkKey;
		}

		/// <summary>
		/// Posts json to url and returns the answer's body, with its headers read into header.
		/// </summary>
		public string PostJson(string url, string json, InterfaceHeader header, bool keepAlive)
		{
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
			request.Method = "POST";
			request.ContentType = "application/json";
			request.KeepAlive = keepAlive;
			byte[] body = Encoding.UTF8.GetBytes(json);
			request.ContentLength = body.Length;
			using (Stream stream = request.GetRequestStream())
			{
				stream.Write(body, 0, body.Length);
			}
			using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
			using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
			{
				header.Read(response.Headers);
				return reader.ReadToEnd();
			}
		}
	}
}
