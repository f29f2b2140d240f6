/*
 * Runs the face-detection bridge in process through ProcServer on PNG frames drawn here:
 * detection, tracking across frames, the detect score, and the server's lifetime beside another
 * process. Frame draws a gray 320×240 image with magenta rectangles for faces, and FrameFile
 * writes one to a temp file for the detection call, which takes a path. The tracking tests show
 * that FaceTrackExecTrackingFirst must come before FaceTrackExecTracking on the same ProcServer,
 * and FaceTrackEnd stops any further results.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using CALRIVEX.Lib.Common;
using Calbevia.Plugins.FaceMatching.Common;
using Calbevia.Plugins.FaceMatching.x86Server;
using Lib_FaceTracking;
using Xunit;

namespace Calbevia.Plugins.FaceMatching.Tests
{
	/// <summary>
	/// The face-detection bridge as x86Server serves it: ProcServer on images drawn here, with
	/// faces as rectangles of the face engine's marker colour.
	/// </summary>
	public class X86ServerTests
	{
		private static readonly string ServerFolder = AppDomain.CurrentDomain.BaseDirectory;

		public X86ServerTests()
		{
			// As Program.Main does: the tracker reads MultiCameraTracking.ini from here.
			Directory.SetCurrentDirectory(ServerFolder);
		}

		/// <summary>
		/// Returns the PNG bytes of a gray 320×240 frame with each given rectangle filled in
		/// magenta.
		/// </summary>
		private static byte[] Frame(params Rectangle[] faces)
		{
			using (Bitmap image = new Bitmap(320, 240))
			using (Graphics g = Graphics.FromImage(image))
			using (MemoryStream ms = new MemoryStream())
			{
				g.Clear(Color.Gray);
				foreach (Rectangle face in faces)
				{
					g.FillRectangle(Brushes.Magenta, face);
				}
				image.Save(ms, ImageFormat.Png);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// The file name is a fresh GUID in the temp folder, so frames from different calls never
		/// overwrite each other.
		/// </summary>
		private static string FrameFile(params Rectangle[] faces)
		{
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
			File.WriteAllBytes(file, Frame(faces));
			return file;
		}

		[Fact]
		public void ServerStaysUpWhileItsProcessLivesAndThenExits()
		{
			// A copy of sleep, named after this test process's ID, is the process the server is
			// given by file name.
			string holder = Path.Combine(Path.GetTempPath(), "fmholder" + Process.GetCurrentProcess().Id);
			File.Copy("/bin/sleep", holder, true);
			using (Process life = Process.Start(holder, "3"))
			using (Process server = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(ServerFolder, "x86Server.exe") + "\" " + Path.GetFileName(holder)) { UseShellExecute = false }))
			{
				// While the holder sleeps its 3 seconds the server must still be running after 1.5
				// seconds, then exit within 15 seconds once the holder is gone.
				Assert.False(server.WaitForExit(1500));
				Assert.True(server.WaitForExit(15000));
				Assert.True(life.HasExited);
			}
			File.Delete(holder);
		}

		[Fact]
		public void DetectionGivesOneSquaredRectanglePerFace()
		{
			string file = FrameFile(new Rectangle(20, 30, 40, 50), new Rectangle(200, 100, 50, 30));
			List<FaceData> faces = new ProcServer().FaceDetectExecDetect(file, 1024, 0, 0);

			// A tall face moves down by half the difference, a wide one right, both keeping the
			// shorter side.
			Assert.Equal(2, faces.Count);
			// The 40×50 face moves down by (50-40)/2 = 5, giving 20,35,40,40; the 50×30 face moves
			// right by (50-30)/2 = 10, giving 210,100,30,30.
			Assert.Equal(new[] { 20, 35, 40, 40 }, new[] { faces[0].X, faces[0].Y, faces[0].Width, faces[0].Height });
			Assert.Equal(new[] { 210, 100, 30, 30 }, new[] { faces[1].X, faces[1].Y, faces[1].Width, faces[1].Height });

			Assert.Empty(new ProcServer().FaceDetectExecDetect(FrameFile(), 1024, 0, 0));
		}

		[Fact]
		public void TrackingFollowsAFaceUntilTrackingEnds()
		{
			ProcServer server = new ProcServer();
			// Tracking before any first call returns nothing.
			Assert.Empty(server.FaceTrackExecTracking(Frame(new Rectangle(10, 10, 40, 40)), 1));

			List<DetectResult> first = server.FaceTrackExecTrackingFirst(Frame(new Rectangle(10, 10, 40, 40), new Rectangle(200, 120, 40, 40)), -1);
			Assert.Equal(2, first.Count);
			DetectResult face = first[1];
			// Width and Height are the whole frame's size, while X, Y, W and H are the face's box.
			Assert.Equal(new[] { 320, 240, 200, 120, 40, 40 }, new[] { face.Width, face.Height, face.X, face.Y, face.W, face.H });
			// The thumbnail starts with "BM", the signature of a BMP file.
			Assert.Equal("BM", System.Text.Encoding.ASCII.GetString(face.DispThumb, 0, 2));

			// Both faces moved, but asking for the second face's ID returns only that face, at its
			// new place.
			List<DetectResult> moved = server.FaceTrackExecTracking(Frame(new Rectangle(14, 12, 40, 40), new Rectangle(210, 125, 40, 40)), face.TrackingID);
			Assert.Single(moved);
			Assert.Equal(new[] { face.TrackingID, 210, 125 }, new[] { moved[0].TrackingID, moved[0].X, moved[0].Y });

			server.FaceTrackEnd();
			// After FaceTrackEnd even the same ID at the same place returns nothing.
			Assert.Empty(server.FaceTrackExecTracking(Frame(new Rectangle(210, 125, 40, 40)), face.TrackingID));
		}

		[Fact]
		public void TrackingSelectsOneIdOrAll()
		{
			ProcServer server = new ProcServer();
			byte[] frame = Frame(new Rectangle(10, 10, 40, 40), new Rectangle(200, 120, 40, 40));
			int second = server.FaceTrackExecTrackingFirst(frame, -1)[1].TrackingID;

			// The first call returns every face for a negative ID, the later calls none.
			List<DetectResult> one = server.FaceTrackExecTrackingFirst(frame, second);
			Assert.Equal(second, one.Single().TrackingID);
			Assert.Empty(server.FaceTrackExecTracking(frame, -1));
		}

		[Fact]
		public void DetectScoreWeighsConfidenceByPose()
		{
			// Expected scores for confidence 7 by pose; -1 is not one of the listed poses and
			// gives 0.7.
			var expected = new Dictionary<int, float>
			{
				{ (int)POSE_OUTLINE.POSE_FULL_AND_FRONT, 1.7f },
				{ (int)POSE_OUTLINE.POSE_FULL_AND_LEFT, 1.2f },
				{ (int)POSE_OUTLINE.POSE_FULL_AND_BACK, 0.8f },
				{ -1, 0.7f },
			};
			foreach (var pair in expected)
			{
				DetectResultAsm result = new DetectResultAsm { pose = pair.Key, conf = 7 };
				// The comparison allows for float rounding up to four decimal places.
				Assert.Equal(pair.Value, DetectResultAsm.GetDetectScore(result), 4);
			}
		}
	}
}
