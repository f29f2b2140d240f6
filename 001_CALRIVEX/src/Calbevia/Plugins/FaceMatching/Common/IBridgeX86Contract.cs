using System.Collections.Generic;
using System.ServiceModel;

namespace Calbevia.Plugins.FaceMatching.Common
{
	/// <summary>
	/// Service contract of the x86 bridge process (x86Server) that runs the native face detection
	/// and tracking for the plug-in.
	/// </summary>
	[ServiceContract]
	public interface IBridgeX86Contract
	{
		[OperationContract]
		byte[] Test(byte[] src);

		[OperationContract]
		List<FaceData> FaceDetectExecDetect(string fileName, int maxSize, int format, int resolution);

		[OperationContract]
		List<DetectResult> FaceTrackExecTrackingFirst(byte[] imageByteArray, int trackingID);

		[OperationContract]
		List<DetectResult> FaceTrackExecTracking(byte[] imageByteArray, int trackingID);

		[OperationContract]
		void FaceTrackEnd();
	}
}
