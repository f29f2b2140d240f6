namespace CALRIVEX.control.GUI.FMPanel.FaceMatching.Utilitys
{
	/// <summary>
	/// Values of the face server interface.
	/// </summary>
	public static class FaceMatchingConst
	{
		/// <summary>
		/// First X-Status value of an accepted request.
		/// </summary>
		public const string RES_OK = "0000";
	}
}
