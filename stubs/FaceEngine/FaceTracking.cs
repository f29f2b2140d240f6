// Stand-in for the native multi-camera face tracking library (Lib_FaceTracking): detection by
// marker colour (see MarkerFaceFinder), tracking IDs kept between frames by rectangle overlap.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using FaceEngine;

namespace Lib_FaceTracking
{
	public enum POSE_OUTLINE
	{
		POSE_FULL_AND_FRONT,
		POSE_FULL_AND_LEFT,
		POSE_FULL_AND_RIGHT,
		POSE_FULL_AND_DOWNLEFT,
		POSE_FULL_AND_DOWNRIGHT,
		POSE_FULL_AND_BACK,
	}

	/// <summary>
	/// An image held for the tracker.
	/// </summary>
	public class CMCTImage_ex : IDisposable
	{
		private Bitmap _image;

		internal CMCTImage_ex(Bitmap image)
		{
			this._image = image;
		}

		public Bitmap GetData()
		{
			return this._image;
		}

		public void Dispose()
		{
			this._image?.Dispose();
			this._image = null;
		}
	}

	/// <summary>
	/// The frame handed to the tracker.
	/// </summary>
	public class CMCTImageContainer_ex : IDisposable
	{
		internal Bitmap Image { get; private set; }

		public int SetRGBRawData(Image image, int width, int height)
		{
			this.Dispose();
			this.Image = new Bitmap(image, width, height);
			return 0;
		}

		public int Load(string fileName)
		{
			this.Dispose();
			try
			{
				using (Bitmap file = new Bitmap(fileName))
				{
					this.Image = new Bitmap(file);
				}
				return 0;
			}
			catch (Exception)
			{
				return -1;
			}
		}

		public int GetWidth()
		{
			return this.Image?.Width ?? 0;
		}

		public int GetHeight()
		{
			return this.Image?.Height ?? 0;
		}

		public void Dispose()
		{
			this.Image?.Dispose();
			this.Image = null;
		}
	}

	/// <summary>
	/// The capture time of a frame; the stand-in links faces by overlap alone, so it keeps none.
	/// </summary>
	public class CMCTTime_ex : IDisposable
	{
		public void GetTime()
		{
		}

		public void Dispose()
		{
		}
	}

	/// <summary>
	/// One tracked face: its rectangle in the frame (x, y, w, h), pose, confidence (0 to 10),
	/// tracking ID and a thumbnail cut around it with the thumbnail's origin in the frame.
	/// </summary>
	public class DetectResult_ex : IDisposable
	{
		public int pose;
		public float conf;
		public int[] dispRect = new int[4];
		public int[] dispThumbPos = new int[2];
		public int[] thumbPos = new int[2];
		public int trackingID;
		public CMCTImage_ex thumb;

		public void Dispose()
		{
			this.thumb?.Dispose();
			this.thumb = null;
		}
	}

	/// <summary>
	/// The tracker. Init reads MinFaceSize (pixels) from the [Detect] section of the ini file;
	/// each face keeps the tracking ID of the face of the previous frame it overlaps most.
	/// </summary>
	public class CMultiCameraTracking_ex : IDisposable
	{
		private int _minFaceSize = MarkerFaceFinder.DefaultMinSize;
		private int _nextTrackingID = 1;
		private List<KeyValuePair<Rectangle, int>> _previous = new List<KeyValuePair<Rectangle, int>>();

		public int Init(string iniFilePath)
		{
			if (!File.Exists(iniFilePath))
			{
				return -1;
			}
			foreach (string line in File.ReadAllLines(iniFilePath))
			{
				string[] pair = line.Split('=');
				if (pair.Length == 2 && pair[0].Trim() == "MinFaceSize")
				{
					this._minFaceSize = int.Parse(pair[1].Trim());
				}
			}
			return 0;
		}

		public int ExecDetect(int camNo, int n, CMCTTime_ex time, CMCTImageContainer_ex image, DetectResult_ex[] results, ref int faceNum)
		{
			if (image.Image == null)
			{
				return -1;
			}
			List<FoundFace> faces = MarkerFaceFinder.Find(image.Image, this._minFaceSize);
			List<KeyValuePair<Rectangle, int>> current = new List<KeyValuePair<Rectangle, int>>();
			faceNum = Math.Min(faces.Count, results.Length);
			for (int i = 0; i < faceNum; i++)
			{
				Rectangle rect = faces[i].Rect;
				DetectResult_ex result = results[i];
				result.dispRect = new[] { rect.X, rect.Y, rect.Width, rect.Height };
				result.conf = faces[i].Fill * 10f;
				result.pose = (int)GetPose(rect, image.Image.Width);
				result.trackingID = this.TakeTrackingID(rect);
				current.Add(new KeyValuePair<Rectangle, int>(rect, result.trackingID));

				Rectangle around = Rectangle.Inflate(rect, rect.Width / 2, rect.Height / 2);
				around.Intersect(new Rectangle(0, 0, image.Image.Width, image.Image.Height));
				result.thumbPos = new[] { around.X, around.Y };
				result.dispThumbPos = new[] { around.X, around.Y };
				result.thumb?.Dispose();
				result.thumb = new CMCTImage_ex(image.Image.Clone(around, image.Image.PixelFormat));
			}
			this._previous = current;
			return 0;
		}

		/// <summary>
		/// Square faces look to the front, wide ones to the side they stand on, tall ones away.
		/// </summary>
		private static POSE_OUTLINE GetPose(Rectangle rect, int frameWidth)
		{
			int side = Math.Max(rect.Width, rect.Height);
			if (Math.Abs(rect.Width - rect.Height) * 5 <= side)
			{
				return POSE_OUTLINE.POSE_FULL_AND_FRONT;
			}
			if (rect.Width > rect.Height)
			{
				return rect.X + rect.Width / 2 < frameWidth / 2 ? POSE_OUTLINE.POSE_FULL_AND_LEFT : POSE_OUTLINE.POSE_FULL_AND_RIGHT;
			}
			return POSE_OUTLINE.POSE_FULL_AND_BACK;
		}

		private int TakeTrackingID(Rectangle rect)
		{
			int best = -1, bestArea = 0;
			for (int i = 0; i < this._previous.Count; i++)
			{
				Rectangle overlap = Rectangle.Intersect(rect, this._previous[i].Key);
				if (overlap.Width * overlap.Height > bestArea)
				{
					best = i;
					bestArea = overlap.Width * overlap.Height;
				}
			}
			if (best < 0)
			{
				return this._nextTrackingID++;
			}
			int id = this._previous[best].Value;
			this._previous.RemoveAt(best);
			return id;
		}

		public int Exit()
		{
			this._previous.Clear();
			return 0;
		}

		public void Dispose()
		{
			this._previous.Clear();
		}
	}
}
