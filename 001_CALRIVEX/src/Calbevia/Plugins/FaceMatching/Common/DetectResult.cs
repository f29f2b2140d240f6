using System.Runtime.Serialization;

namespace Calbevia.Plugins.FaceMatching.Common
{
	/// <summary>
	/// A tracked face handed over the x86 bridge: the frame size, the face rectangle, the tracking
	/// ID, the BMP thumbnail with its origin, and the detection score.
	/// </summary>
	[DataContract]
	public class DetectResult
	{
		[DataMember]
		public int Width { get; set; }

		[DataMember]
		public int Height { get; set; }

		[DataMember]
		public int X { get; set; }

		[DataMember]
		public int Y { get; set; }

		[DataMember]
		public int W { get; set; }

		[DataMember]
		public int H { get; set; }

		[DataMember]
		public int TrackingID { get; set; }

		[DataMember]
		public byte[] DispThumb { get; set; }

		[DataMember]
		public int DispThumbX { get; set; }

		[DataMember]
		public int DispThumbY { get; set; }

		[DataMember]
		public float Score { get; set; }
	}
}
