using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Calbevia.Plugins.FaceMatching.PluginBase.Class;
using Calbevia.Plugins.FaceMatching.SetupWindow.Class;
using Xunit;

namespace Calbevia.Plugins.FaceMatching.Tests
{
	/// <summary>
	/// The alarm flow as PluginControlFaceMatching joins it: FaceAlarmListener receives the face
	/// server's alarms, FaceThumbThreadManager fetches and decrypts the two face images.
	/// </summary>
	[Collection("Settings")]
	public class AlarmTests : SettingsFolder
	{
		/// <summary>
		/// The port comes from FreePort, which found it free a moment before, and each handler only
		/// appends its event args, so a test reads alarms and deletions from its own two lists.
		/// </summary>
		private static FaceAlarmListener Listen(out int port, List<FaceRTAlarmEventArgs> alarms, List<FaceAlarmDeleteEventArgs> deletes)
		{
			port = int.Parse(FaceServerProcess.FreePort());
			FaceAlarmListener listener = new FaceAlarmListener();
			listener.SetRTAlarmEventHandler((sender, e) => alarms.Add(e));
			listener.SetAlarmDeleteEventHandler((sender, e) => deletes.Add(e));
			listener.Start(IPAddress.Loopback, port);
			return listener;
		}

		/// <summary>
		/// The manager is a singleton, so each call replaces the completion callback before
		/// starting. The nullable tuple stays null until the callback runs, and WaitUntil waits for
		/// that before the value is read. The tuple keeps the callback's order: detected image and
		/// its flag, then registered image and its flag.
		/// </summary>
		private static (Image, bool, Image, bool) Fetch(string dctPath, string regPath, string key)
		{
			(Image, bool, Image, bool)? result = null;
			FaceThumbThreadManager.Instance.GetFaceThumbCompleted = (dct, dctOk, reg, regOk) => result = (dct, dctOk, reg, regOk);
			FaceThumbThreadManager.Instance.StartFaceThumbThread(dctPath, regPath, key);
			WaitUntil(() => result != null);
			return result.Value;
		}

		[Fact]
		public void AlarmIsReceivedAndItsImagesFetched()
		{
			CommonSetup.SetupXmlConfig();
			string images = Path.Combine(Path.GetTempPath(), "fmimages" + Guid.NewGuid());
			Directory.CreateDirectory(images);
			// The two images get different widths, 20 and 30, so the later width check shows which
			// file came back in which slot.
			new Bitmap(20, 10).Save(Path.Combine(images, "detected.png"), ImageFormat.Png);
			new Bitmap(30, 15).Save(Path.Combine(images, "registered.png"), ImageFormat.Png);
			var alarms = new List<FaceRTAlarmEventArgs>();
			var deletes = new List<FaceAlarmDeleteEventArgs>();
			int port;
			using (FaceServerProcess server = new FaceServerProcess("--key abcDEF12 --images " + images))
			using (FaceAlarmListener listener = Listen(out port, alarms, deletes))
			{
				server.Send("alarm 127.0.0.1 " + port + " detected.png registered.png CATEGORY=2 SCORE=87 SVID=0 ALMID=5");
				WaitUntil(() => alarms.Count == 1);
				FaceRTAlarmEventArgs alarm = alarms[0];
				Assert.Equal(new[] { "127.0.0.1", "2", "87", "0", "5" }, new[] { alarm.ServerIPAddr, alarm.Category, alarm.Score, alarm.SVID, alarm.ALMID });
				Assert.EndsWith(":" + server.Port + "/images/detected.png", alarm.DCTPATH);
				Assert.True(Math.Abs((DateTime.UtcNow - alarm.AlarmDateTime).TotalMinutes) < 1);

				server.Send("delete 127.0.0.1 " + port + " ALID=5 SVID=0");
				WaitUntil(() => deletes.Count == 1);
				Assert.Equal("5 0", deletes[0].ALID + " " + deletes[0].SVID);

				// The detected image comes first, both decrypted with the server's key.
				var (dct, dctOk, reg, regOk) = Fetch(alarm.DCTPATH, alarm.REGPATH, "abcDEF12");
				Assert.True(dctOk && regOk);
				Assert.Equal(new[] { 20, 30 }, new[] { dct.Width, reg.Width });

				// A key one character off makes the detected image fail, and the image given back
				// then has the size of a stock PictureBox error image.
				var (wrong, wrongOk, _, _) = Fetch(alarm.DCTPATH, alarm.REGPATH, "abcDEF13");
				Assert.False(wrongOk);
				Assert.Equal(new System.Windows.Forms.PictureBox().ErrorImage.Size, wrong.Size);

				// Only the detected path is broken here: its flag is false while the registered
				// image still loads, so each image succeeds or fails on its own.
				var (_, missingOk, _, presentOk) = Fetch(alarm.DCTPATH.Replace("detected", "missing"), alarm.REGPATH, "abcDEF12");
				Assert.False(missingOk);
				Assert.True(presentOk);

				// A fetch asked for just after a finish, while the worker still waits, is done.
				System.Threading.Thread.Sleep(200);
				FaceThumbThreadManager.Instance.FinishFaceThumbThread();
				Assert.True(Fetch(alarm.DCTPATH, alarm.REGPATH, "abcDEF12").Item2);
				FaceThumbThreadManager.Instance.FinishFaceThumbThread();
			}
		}

		/// <summary>
		/// Builds 20 lead bytes (0x14: 6, then the 6 time bytes, then 8), then an 8-byte block
		/// whose third and fourth bytes hold size = 8 + payload length, high byte first, and whose
		/// sixth holds the message id, then the UTF-8 payload. For "CATEGORY=9" the payload is 10
		/// bytes, so the size is 18, written as 0 and 18.
		/// </summary>
		private static byte[] Message(byte[] time, byte messageId, string pairs)
		{
			byte[] data = Encoding.UTF8.GetBytes(pairs);
			int size = 8 + data.Length;
			return new byte[] { 10, 0, 0, 7, 0, 1 }.Concat(time).Concat(new byte[] { 0, 0, 0, 1, 0, 0, 0, 0 })
				.Concat(new byte[] { 0x00, 0x01, (byte)(size >> 8), (byte)size, 0xfd, messageId, 0, 0 }).Concat(data).ToArray();
		}

		/// <summary>
		/// Each message goes on its own connection. ReadByte blocks until the listener writes a
		/// byte or closes, so the next Send starts only after this one was handled.
		/// </summary>
		private static void Send(int port, byte[] message)
		{
			using (TcpClient client = new TcpClient("127.0.0.1", port))
			{
				client.GetStream().Write(message, 0, message.Length);
				client.GetStream().ReadByte();
			}
		}

		[Fact]
		public void AlarmFormatIsParsed()
		{
			var alarms = new List<FaceRTAlarmEventArgs>();
			var deletes = new List<FaceAlarmDeleteEventArgs>();
			int port;
			using (Listen(out port, alarms, deletes))
			{
				byte[] time = { 0x25, 0x12, 0x31, 0x23, 0x59, 0x58 };
				// Another message id, and a message too short for the extended block, raise nothing.
				Send(port, Message(time, 0x02, "CATEGORY=9"));
				// Cut to 0x14 + 0x0b = 31 bytes: the 20 lead bytes, the 8-byte block and 3 payload
				// bytes, fewer than the 18 the block declares.
				Send(port, Message(time, 0x01, "CATEGORY=9").Take(0x14 + 0x0b).ToArray());
				// The trailing NULs are not part of the value, as the score reads back as plain
				// "70"; the single alarm awaited must come from this third message.
				Send(port, Message(time, 0x01, "CATEGORY=3 SCORE=70\0\0"));
				WaitUntil(() => alarms.Count == 1);
				Assert.Empty(deletes);
				Assert.Equal(new DateTime(2025, 12, 31, 23, 59, 58), alarms[0].AlarmDateTime);
				Assert.Equal(new[] { "10.0.0.7", "3", "70" }, new[] { alarms[0].ServerIPAddr, alarms[0].Category, alarms[0].Score });
			}
		}
	}
}
