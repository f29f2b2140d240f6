using System.Collections.Generic;
using Calbevia.Plugins.FaceMatching.Common;

namespace CALRIVEX.control.GUI.FMPanel.FaceMatching.Utilitys
{
	/// <summary>
	/// The face server's interface paths, read by key from the settings file.
	/// </summary>
	public static class ParameterInfo
	{
		public const string KEY2_GET_SYSTEM_INFO = "GetSystemInfo";
		public const string KEY2_GET_SERVER_INFO_5_0 = "GetServerInfo_5_0";
		public const string KEY2_CHECK_ENCRYPT_KEY = "CheckEncryptKey";
		public const string KEY2_SYNC_CATEGORY = "SyncCategory";

		private static readonly string[] Keys = { KEY2_GET_SYSTEM_INFO, KEY2_GET_SERVER_INFO_5_0, KEY2_CHECK_ENCRYPT_KEY, KEY2_SYNC_CATEGORY };

		private static Dictionary<string, string> _paths = new Dictionary<string, string>();

		/// <summary>
		/// Takes the paths from the settings file that CommonSetup.SetupXmlConfig loaded.
		/// </summary>
		public static void FixInitialize()
		{
			Dictionary<string, string> paths = new Dictionary<string, string>();
			foreach (string key in Keys)
			{
				paths[key] = ConstantManager.Instance.GetAsString(key);
			}
			_paths = paths;
		}

		internal static string GetPath(string key)
		{
			return _paths[key];
		}
	}
}
