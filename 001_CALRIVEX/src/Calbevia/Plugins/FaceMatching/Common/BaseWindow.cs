namespace Calbevia.Plugins.FaceMatching.Common
{
	/// <summary>
	/// Common base of the project's windows.
	/// </summary>
	public class BaseWindow : System.Windows.Window
	{
	}
}
