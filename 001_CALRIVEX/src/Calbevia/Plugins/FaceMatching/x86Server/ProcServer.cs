/*
 * Serves face requests to other processes. It offers one-shot detection on an image file and a
 * tracking session over encoded images. One shared instance holds a single tracker.
 * FaceTrackExecTrackingFirst replaces any tracker with a newly initialised one,
 * FaceTrackExecTracking reuses it for later frames, and FaceTrackEnd releases it, so the calls
 * must come in that order. Each tracking call decodes the bytes into a bitmap and fills 256
 * preallocated result slots. It then turns the matching faces into DetectResult records with a BMP
 * thumbnail and a score, and disposes the slots, the container and the bitmap.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

using System.ServiceModel;
using System.ServiceModel.Description;

using Calbevia.Plugins.FaceMatching.Common;
using Lib_CFaceDetect;
using CALRIVEX.Lib.Common;
using CALRIVEX.control.GUI.FMPanel.FaceMatching.Utilitys;

namespace Calbevia.Plugins.FaceMatching.x86Server
{
	/// <summary>
	/// Single instance mode gives every caller this one object, so the tracker field persists
	/// between calls.
	/// </summary>
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, IncludeExceptionDetailInFaults = true)]
	public class ProcServer : IBridgeX86Contract
	{
		#region プライベート
		/// <summary>
		/// Sets the number of result slots passed to detection.
		/// </summary>
		private const int MCT_MAX_DETECT_NUM = 256;

		// トラッキング用コンポーネント
		private CMultiCameraTrackingAsm _multiCameraTracking;
		#endregion

		public byte[] Test(byte[] src)
		{
			return null;
		}

		/// <summary>
		/// Initialises and then immediately disposes a tracker, so construction leaves the field
		/// null. Tracking is usable only after FaceTrackExecTrackingFirst.
		/// </summary>
		public ProcServer()
		{
			this._multiCameraTracking = new CMultiCameraTrackingAsm();
			if (this._multiCameraTracking != null)
			{
				this._multiCameraTracking.Init();
				this._multiCameraTracking.Dispose();
				this._multiCameraTracking = null;
			}
		}
		#region 顔検出用API

		// Add API for LX700 Plug-in : Start -------------
		public List<FaceData> FaceDetectExecDetect(string fileName, int maxSize, int format,int resolution)
		{
			// Every slot is created up front so the detector gets non-null entries to fill.
			DetectResult_ex[] detResults = new DetectResult_ex[MCT_MAX_DETECT_NUM];
			for (int i = 0; i < MCT_MAX_DETECT_NUM; i++)
			{
				detResults[i] = new DetectResult_ex();
			}
			int facenum = 0;

			CFaceDetect faceDetect = new CFaceDetect();
			faceDetect.init(maxSize, maxSize);

			faceDetect.ExecDetect(fileName, ref facenum, detResults, format, resolution);
			faceDetect.Dispose();

			// FaceDataList makes each rectangle square before it is copied into a plain list.
			return new List<FaceData>(new FaceDataList(detResults, facenum));
		}

		public List<DetectResult> FaceTrackExecTrackingFirst(byte[] imageByteArray, int trackingID)
		{
			List<DetectResult> detResultsList = new List<DetectResult>();

			// Ends any earlier session first, so a new session starts from a fresh tracker.
			if (this._multiCameraTracking != null)
			{
				this._multiCameraTracking.Dispose();
				this._multiCameraTracking = null;
			}
			this._multiCameraTracking = new CMultiCameraTrackingAsm();
			// If initialisation fails, an empty list is returned and the field keeps the tracker
			// that was just created.
			if (!this._multiCameraTracking.Init())
			{
				return detResultsList;
			}
			// 画像の準備
			// The bitmap reads from its stream for as long as it lives, so the stream is left open
			// and the bitmap is disposed when the call ends.
			Image img = new Bitmap(new MemoryStream(imageByteArray));

			DetectResultAsm[] detResults = new DetectResultAsm[MCT_MAX_DETECT_NUM];
			for (int i = 0; i < MCT_MAX_DETECT_NUM; i++)
			{
				detResults[i] = new DetectResultAsm();
			}
			CMCTImageContainerAsm container = new CMCTImageContainerAsm();
			int facenum = 0;

			// Always uses camera number 1.
			bool retCode = this._multiCameraTracking.ExecDetectWrap(img, 1, ref container, ref detResults, ref facenum);
			// On failure, all slots, the container and the bitmap are released before the empty
			// list is returned.
			if (retCode == false)
			{
				for (int i = 0; i < MCT_MAX_DETECT_NUM; i++)
				{
					detResults[i].Dispose();
				}
				container.Dispose();
				img.Dispose();
				return detResultsList;
			}

			// The loop is bounded by both facenum and the slot count.
			for (int i = 0; i < facenum && i < MCT_MAX_DETECT_NUM; i++)
			{
				// A negative trackingID accepts every face, and any other value keeps only faces
				// with that ID. For example, -1 returns all faces found.
				if (trackingID < 0 || trackingID == detResults[i].trackingID)
				{
					DetectResult data = new DetectResult();
					data.Width = container.GetWidth();
					data.Height = container.GetHeight();
					// Coordinates are copied only when the display rectangle holds four values.
					// Otherwise X, Y, W and H keep their defaults.
					if (detResults[i].dispRect.Length >= 4)
					{
						data.X = detResults[i].dispRect[0];
						data.Y = detResults[i].dispRect[1];
						data.W = detResults[i].dispRect[2];
						data.H = detResults[i].dispRect[3];
					}
					data.TrackingID = detResults[i].trackingID;
					using (MemoryStream ms = new MemoryStream())
					{
						// The thumbnail is turned into BMP bytes so it fits in the byte array
						// field of the result.
						detResults[i].thumb.GetData().Save(ms, ImageFormat.Bmp);
						data.DispThumb = ms.ToArray();
					}

					data.DispThumbX = detResults[i].thumbPos[0];
					data.DispThumbY = detResults[i].thumbPos[1];
					data.Score = DetectResultAsm.GetDetectScore(detResults[i]);

					detResultsList.Add(data);
				}
			}

			//後処理
			for (int i = 0; i < MCT_MAX_DETECT_NUM; i++)
			{
				detResults[i].Dispose();
			}
			container.Dispose();
			img.Dispose();

			return detResultsList;
		}

		public List<DetectResult> FaceTrackExecTracking(byte[] imageByteArray, int trackingID)
		{
			List<DetectResult> detResultsList = new List<DetectResult>();
			// Without a session begun by FaceTrackExecTrackingFirst, this returns an empty list.
			if (this._multiCameraTracking == null)
			{
				return detResultsList;
			}

			// 画像の準備
			// The bitmap reads from its stream for as long as it lives, so the stream is left open
			// and the bitmap is disposed when the call ends.
			Image img = new Bitmap(new MemoryStream(imageByteArray));

			DetectResultAsm[] detResults = new DetectResultAsm[MCT_MAX_DETECT_NUM];
			for (int i = 0; i < MCT_MAX_DETECT_NUM; i++)
			{
				detResults[i] = new DetectResultAsm();
			}
			CMCTImageContainerAsm container = new CMCTImageContainerAsm();
			int facenum = 0;

			bool retCode = this._multiCameraTracking.ExecDetectWrap(img, 1, ref container, ref detResults, ref facenum);
			if (retCode == false)
			{
				for (int i = 0; i < MCT_MAX_DETECT_NUM; i++)
				{
					detResults[i].Dispose();
				}
				container.Dispose();
				img.Dispose();
				return detResultsList;
			}

			// Unlike the first call, this keeps only exact ID matches, and the loop is bounded by
			// facenum alone.
			for (int i = 0; i < facenum; i++)
			{
				if (trackingID == detResults[i].trackingID)
				{
					DetectResult data = new DetectResult();
					data.Width = container.GetWidth();
					data.Height = container.GetHeight();
					if (detResults[i].dispRect.Length >= 4)
					{
						data.X = detResults[i].dispRect[0];
						data.Y = detResults[i].dispRect[1];
						data.W = detResults[i].dispRect[2];
						data.H = detResults[i].dispRect[3];
					}
					data.TrackingID = detResults[i].trackingID;
					using (MemoryStream ms = new MemoryStream())
					{
						detResults[i].thumb.GetData().Save(ms, ImageFormat.Bmp);
						data.DispThumb = ms.ToArray();
					}

					data.DispThumbX = detResults[i].thumbPos[0];
					data.DispThumbY = detResults[i].thumbPos[1];
					data.Score = DetectResultAsm.GetDetectScore(detResults[i]);

					detResultsList.Add(data);
				}
			}

			//後処理
			for (int i = 0; i < MCT_MAX_DETECT_NUM; i++)
			{
				detResults[i].Dispose();
			}
			container.Dispose();
			img.Dispose();

			return detResultsList;
		}

		/// <summary>
		/// If no session is open, this does nothing.
		/// </summary>
		public void FaceTrackEnd()
		{
			if (this._multiCameraTracking != null)
			{
				this._multiCameraTracking.Dispose();
				this._multiCameraTracking = null;
			}
		}
		// Add API for LX700 Plug-in : End ---------------

		#endregion
	}
}
