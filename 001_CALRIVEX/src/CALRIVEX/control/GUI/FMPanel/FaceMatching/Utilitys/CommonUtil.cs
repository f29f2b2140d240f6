using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;

namespace CALRIVEX.control.GUI.FMPanel.FaceMatching.Utilitys
{
	/// <summary>
	/// Helpers shared by the face server requests.
	/// </summary>
	public static class CommonUtil
	{
		public enum EHASHTYPE
		{
			MD5,
			SHA1,
		}

		/// <summary>
		/// The hash with which an encryption key is sent to a face server for checking.
		/// </summary>
		public static EHASHTYPE EncryptHashType { get; set; } = EHASHTYPE.MD5;

		/// <summary>
		/// What is known of the face server last asked.
		/// </summary>
		public static SettingNotify SettingNotifyItem { get; } = new SettingNotify();

		public class SettingNotify
		{
			public int FMUnitVersion { get; set; }
		}

		public static string GetInterfaceUrl(string key, string ipAddr, string port)
		{
			return "http://" + ipAddr + ":" + port + ParameterInfo.GetPath(key);
		}

		/// <summary>
		/// The interface version as a number, for example 500 for "5.00".
		/// </summary>
		public static int GetFMVerFromVerString(string ver)
		{
			return _versionStringToInt(ver);
		}

		/// <summary>
		/// A version text as a number: "2.02" gives 202, a leading V is left out; 0 when the text
		/// is no version.
		/// </summary>
		public static int _versionStringToInt(string ver)
		{
			decimal value;
			if (decimal.TryParse((ver ?? string.Empty).TrimStart('V', 'v'), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out value))
			{
				return (int)(value * 100);
			}
			return 0;
		}

		/// <summary>
		/// Sends the categories, at most maxCategories of them in their order, to every face
		/// server; true while some server has not taken them, so the sync is still to do.
		/// </summary>
		public static bool ExecSyncCategory(SortedList<int, FaceMatchingConfigDetailV4> servers, SortedList<int, FaceCategoryDetail> categories, int maxCategories)
		{
			ParameterInfo.FixInitialize();
			JArray list = new JArray(categories.Values.Take(maxCategories).Select(c => new JObject { ["id"] = c.CateID, ["name"] = c.CateName, ["color"] = c.CateColor }));
			bool pending = false;
			foreach (FaceMatchingConfigDetailV4 server in servers.Values)
			{
				try
				{
					JsonUtil.SetCheckKey(server.ServerIPAddress);
					JObject request = new JObject { ["node_type"] = "0", ["check_key"] = JsonUtil.GetCheckKey(), ["category"] = list };
					InterfaceHeader header = new InterfaceHeader();
					new JsonUtil().PostJson(GetInterfaceUrl(ParameterInfo.KEY2_SYNC_CATEGORY, server.ServerIPAddress, server.ServerPort), request.ToString(), header, false);
					pending |= header.XStatus[0] != FaceMatchingConst.RES_OK;
				}
				catch (Exception)
				{
					pending = true;
				}
			}
			return pending;
		}

		internal static string GetHash(string text, EHASHTYPE type)
		{
			using (HashAlgorithm hash = type == EHASHTYPE.SHA1 ? (HashAlgorithm)SHA1.Create() : MD5.Create())
			{
				StringBuilder hex = new StringBuilder();
				foreach (byte b in hash.ComputeHash(Encoding.UTF8.GetBytes(text)))
				{
					hex.Append(b.ToString("x2"));
				}
				return hex.ToString();
			}
		}
	}
}
