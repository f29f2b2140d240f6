namespace CALRIVEX.control.GUI.FMPanel.FaceMatching
{
	/// <summary>
	/// A face category: its number, name and colour (ARGB as text).
	/// </summary>
	public class FaceCategoryDetail
	{
		public string CateID { get; set; }
		public string CateName { get; set; }
		public string CateColor { get; set; }
	}
}
