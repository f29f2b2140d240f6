using System.Globalization;
using System.Security.Cryptography;
using System.Text;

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
