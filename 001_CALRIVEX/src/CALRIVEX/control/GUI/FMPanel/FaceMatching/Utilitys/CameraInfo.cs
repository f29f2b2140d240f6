using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CALRIVEX.control.GUI.FMPanel.FaceMatching.Utilitys
{
	/// <summary>
	/// What a face server reports of itself, and its check of an encryption key. Both send the
	/// check key last made with JsonUtil.SetCheckKey; CommonSetup.SetupXmlConfig must have loaded
	/// the settings file.
	/// </summary>
	public static class CameraInfo
	{
		/// <summary>
		/// Asks for the system info (interface version, operation mode) and, from interface
		/// version 5.00, for the server info (encryption on or off, server version text, of which
		/// asfVersion takes the number: "WV-ASF950 V5.00" gives "5.00"). moduleVersion holds the
		/// status codes of the last answer (for example 0601 when the check key was refused), an
		/// empty string when no answer came.
		/// </summary>
		public static bool GetServerEncryptValue(string ipAddr, string port, out string moduleVersion, out int version, out bool encrypt, out string asfVersion, out string opeMode)
		{
			moduleVersion = string.Empty;
			version = 0;
			encrypt = false;
			asfVersion = string.Empty;
			opeMode = string.Empty;
			try
			{
				ParameterInfo.FixInitialize();
				InterfaceHeader header = new InterfaceHeader();
				JObject system = JObject.Parse(Post(ParameterInfo.KEY2_GET_SYSTEM_INFO, ipAddr, port, null, header));
				moduleVersion = string.Join(",", header.XStatus);
				if (header.XStatus[0] != FaceMatchingConst.RES_OK)
				{
					return false;
				}
				version = header.XIFVersion != null ? CommonUtil.GetFMVerFromVerString(header.XIFVersion[0]) : 200;
				JToken detection = system["system_info"]?.FirstOrDefault(item => (string)item["key"] == "unregist.detection");
				if (detection != null)
				{
					opeMode = (bool)detection["val"] ? "1" : "0";
				}

				if (version >= 500)
				{
					JObject server = JObject.Parse(Post(ParameterInfo.KEY2_GET_SERVER_INFO_5_0, ipAddr, port, null, header));
					moduleVersion = string.Join(",", header.XStatus);
					if (header.XStatus[0] != FaceMatchingConst.RES_OK)
					{
						return false;
					}
					encrypt = (int)server["encrypt_value"] == 1;
					string[] level = ((string)server["svr_version"] ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
					asfVersion = level.Length > 1 ? level[1].TrimStart('V', 'v') : string.Join(string.Empty, level);
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Sends the hash (CommonUtil.EncryptHashType) of key; true when the server finds it is
		/// the hash of its own key.
		/// </summary>
		public static bool CheckEncryptKey(string ipAddr, string port, string key)
		{
			try
			{
				ParameterInfo.FixInitialize();
				InterfaceHeader header = new InterfaceHeader();
				Post(ParameterInfo.KEY2_CHECK_ENCRYPT_KEY, ipAddr, port, CommonUtil.GetHash(key ?? string.Empty, CommonUtil.EncryptHashType), header);
				return header.XStatus[0] == FaceMatchingConst.RES_OK;
			}
			catch (Exception)
			{
				return false;
			}
		}

		private static string Post(string key, string ipAddr, string port, string encryptKey, InterfaceHeader header)
		{
			JObject request = new JObject { ["node_type"] = "0", ["check_key"] = JsonUtil.GetCheckKey() };
			if (encryptKey != null)
			{
				request["encrypt_key"] = encryptKey;
			}
			return new JsonUtil().PostJson(CommonUtil.GetInterfaceUrl(key, ipAddr, port), request.ToString(), header, false);
		}
	}
}
