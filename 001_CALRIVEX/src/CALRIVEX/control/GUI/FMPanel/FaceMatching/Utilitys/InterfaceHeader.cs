using System.Net;

namespace CALRIVEX.control.GUI.FMPanel.FaceMatching.Utilitys
{
	/// <summary>
	/// The interface headers of a face server answer: X-Status (result codes, the first one
	/// RES_OK when the request was accepted) and X-IF-Version (the interface version, null when
	/// the server sends none). Both are comma-separated lists.
	/// </summary>
	public class InterfaceHeader
	{
		public string[] XStatus { get; private set; } = new[] { string.Empty };

		public string[] XIFVersion { get; private set; }

		internal void Read(WebHeaderCollection headers)
		{
			this.XStatus = (headers["X-Status"] ?? string.Empty).Split(',');
			this.XIFVersion = headers["X-IF-Version"]?.Split(',');
		}
	}
}
