// Stand-in for the native face detection and tracking libraries (Lib_FaceTracking, Lib_CFaceDetect).
// It finds "faces" as the rectangles of marker-coloured pixels in the image it is given.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace FaceEngine
{
	/// <summary>
	/// A face found by the stand-in: its rectangle and the share of marker pixels inside it.
	/// </summary>
	internal class FoundFace
	{
		public Rectangle Rect;
		public float Fill;
	}

	/// <summary>
	/// Finds the connected areas of the marker colour (pure magenta, #FF00FF) in an image.
	/// </summary>
	internal static class MarkerFaceFinder
	{
		public const int DefaultMinSize = 4;

		public static readonly Color Marker = Color.FromArgb(255, 0, 255);

		public static List<FoundFace> Find(Bitmap image, int minSize)
		{
			int w = image.Width, h = image.Height;
			int[] pixels = new int[w * h];
			using (Bitmap argb = image.Clone(new Rectangle(0, 0, w, h), PixelFormat.Format32bppArgb))
			{
				BitmapData data = argb.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
				for (int row = 0; row < h; row++)
				{
					Marshal.Copy(data.Scan0 + row * data.Stride, pixels, row * w, w);
				}
				argb.UnlockBits(data);
			}

			int marker = Marker.ToArgb() & 0xFFFFFF;
			bool[] seen = new bool[w * h];
			List<FoundFace> faces = new List<FoundFace>();
			Stack<int> stack = new Stack<int>();
			for (int start = 0; start < pixels.Length; start++)
			{
				if (seen[start] || (pixels[start] & 0xFFFFFF) != marker)
				{
					continue;
				}
				int minX = w, minY = h, maxX = -1, maxY = -1, count = 0;
				seen[start] = true;
				stack.Push(start);
				while (stack.Count > 0)
				{
					int p = stack.Pop();
					int x = p % w, y = p / w;
					count++;
					if (x < minX) minX = x;
					if (x > maxX) maxX = x;
					if (y < minY) minY = y;
					if (y > maxY) maxY = y;
					foreach (int n in new[] { x > 0 ? p - 1 : -1, x < w - 1 ? p + 1 : -1, y > 0 ? p - w : -1, y < h - 1 ? p + w : -1 })
					{
						if (n >= 0 && !seen[n] && (pixels[n] & 0xFFFFFF) == marker)
						{
							seen[n] = true;
							stack.Push(n);
						}
					}
				}
				Rectangle rect = Rectangle.FromLTRB(minX, minY, maxX + 1, maxY + 1);
				if (rect.Width >= minSize && rect.Height >= minSize)
				{
					faces.Add(new FoundFace { Rect = rect, Fill = (float)count / (rect.Width * rect.Height) });
				}
			}
			return faces;
		}
	}
}
