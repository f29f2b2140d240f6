using System.Runtime.Serialization;

namespace Calbevia.Plugins.FaceMatching.Common
{
	/// <summary>
	/// A detected face rectangle, handed over the x86 bridge.
	/// </summary>
	[DataContract]
	public class FaceData
	{
		public FaceData(int x, int y, int width, int height)
		{
			this.X = x;
			this.Y = y;
			this.Width = width;
			this.Height = height;
		}

		[DataMember]
		public int X { get; set; }

		[DataMember]
		public int Y { get; set; }

		[DataMember]
		public int Width { get; set; }

		[DataMember]
		public int Height { get; set; }
	}
}
