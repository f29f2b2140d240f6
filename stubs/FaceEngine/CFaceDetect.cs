// Stand-in for the native still-image face detection library (Lib_CFaceDetect): faces are the
// marker-coloured areas of the image file (see MarkerFaceFinder).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using FaceEngine;

namespace Lib_CFaceDetect
{
	/// <summary>
	/// One detected face: rect is x, y, width, height in the image file.
	/// </summary>
	public class DetectResult_ex
	{
		public int[] rect = new int[4];
	}

	/// <summary>
	/// Detects the faces of an image file; an image larger than the size given to init is
	/// searched at the scale that fits it, and the rectangles are given back at the file's scale.
	/// format and resolution are not used by the stand-in.
	/// </summary>
	public class CFaceDetect : IDisposable
	{
		private int _maxWidth;
		private int _maxHeight;

		public int init(int maxWidth, int maxHeight)
		{
			this._maxWidth = maxWidth;
			this._maxHeight = maxHeight;
			return 0;
		}

		public int ExecDetect(string fileName, ref int faceNum, DetectResult_ex[] results, int format, int resolution)
		{
			faceNum = 0;
			try
			{
				using (Bitmap file = new Bitmap(fileName))
				{
					float scale = 1f;
					if (this._maxWidth > 0 && this._maxHeight > 0)
					{
						scale = Math.Min(1f, Math.Min((float)this._maxWidth / file.Width, (float)this._maxHeight / file.Height));
					}
					using (Bitmap image = new Bitmap(Math.Max(1, (int)(file.Width * scale)), Math.Max(1, (int)(file.Height * scale))))
					{
						using (Graphics g = Graphics.FromImage(image))
						{
							g.InterpolationMode = InterpolationMode.NearestNeighbor;
							g.PixelOffsetMode = PixelOffsetMode.Half;
							g.DrawImage(file, 0, 0, image.Width, image.Height);
						}
						List<FoundFace> faces = MarkerFaceFinder.Find(image, MarkerFaceFinder.DefaultMinSize);
						faceNum = Math.Min(faces.Count, results.Length);
						for (int i = 0; i < faceNum; i++)
						{
							Rectangle r = faces[i].Rect;
							results[i].rect = new[] { (int)(r.X / scale), (int)(r.Y / scale), (int)(r.Width / scale), (int)(r.Height / scale) };
						}
					}
				}
				return 0;
			}
			catch (Exception)
			{
				return -1;
			}
		}

		public void Dispose()
		{
		}
	}
}
