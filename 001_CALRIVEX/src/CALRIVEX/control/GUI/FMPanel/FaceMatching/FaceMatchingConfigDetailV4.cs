/*
 * Holds one face server's settings as plain strings; CommonUtil.ExecSyncCategory reads the address
 * and port of each such server it posts categories to.
 */
namespace CALRIVEX.control.GUI.FMPanel.FaceMatching
{
	/// <summary>
	/// A configured face server.
	/// </summary>
	public class FaceMatchingConfigDetailV4
	{
		public string ServerID { get; set; }
		public string ServerName { get; set; }
		public string ServerIPAddress { get; set; }
		/// <summary>
		/// Text, not a number: GetInterfaceUrl puts it into the URL as it stands.
		/// </summary>
		public string ServerPort { get; set; }
		public string ServerModel { get; set; }
		public string ServerVersion { get; set; }
		public string OperationMode { get; set; }
		public string ServerEncryptionKey { get; set; }
		public string KnowWhoServerName { get; set; }
	}
}
