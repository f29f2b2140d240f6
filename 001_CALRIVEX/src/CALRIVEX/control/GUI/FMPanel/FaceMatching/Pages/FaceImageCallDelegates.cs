using System.Drawing;

namespace CALRIVEX.control.GUI.FMPanel.FaceMatching.Pages
{
	/// <summary>
	/// Asks for a face image to be registered.
	/// </summary>
	public delegate void UCRegistFaceImageCallDelegate(Image faceImage);

	/// <summary>
	/// Asks for a face image to be searched for.
	/// </summary>
	public delegate void UCSetFaceImageCallDelegate(Image faceImage);
}
