// Stand-in for the face-matching server (models ASF900/ASF950) that the plug-in talks to: a small
// HTTP server on 127.0.0.1 answering the plug-in's JSON requests from its own settings.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace FaceServer
{
	/// <summary>
	/// Start: FaceServer.exe --port N [--if-version 5.00] [--mode 0|1] [--key K]
	/// [--version "WV-ASF950 V5.00"] [--images DIR]. The interface paths come from the plug-in's
	/// settings file beside it. A request is refused (X-Status 0601) unless its check_key is the
	/// MD5 of 127.0.0.1, the address the server answers on. The files of DIR are served at
	/// /images/NAME, AES-encrypted with the key when there is one. Commands on standard input send
	/// alarm messages:
	///   alarm HOST PORT DETECTED REGISTERED [KEY=VALUE ...]   a real-time alarm naming two images
	///   delete HOST PORT [KEY=VALUE ...]                        an alarm deletion (ALID, SVID)
	/// </summary>
	public static class Program
	{
		private const string Address = "127.0.0.1";

		private static Dictionary<string, string> _options;
		private static Dictionary<string, string> _paths;
		private static ushort _logNo;

		public static void Main(string[] args)
		{
			_options = new Dictionary<string, string> { ["if-version"] = "5.00", ["mode"] = "0", ["key"] = string.Empty, ["version"] = "WV-ASF950 V5.00", ["images"] = "." };
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				_options[args[i].TrimStart('-')] = args[i + 1];
			}
			string settings = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FaceMatchingSettings.xml");
			_paths = XDocument.Load(settings).Root.Elements("Setting").Where(s => ((string)s.Attribute("Value")).StartsWith("/")).ToDictionary(s => (string)s.Attribute("Value"), s => (string)s.Attribute("Key"));

			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://" + Address + ":" + _options["port"] + "/");
			listener.Start();
			Console.WriteLine("Face server stand-in on " + Address + ":" + _options["port"]);
			new Thread(() => Serve(listener)) { IsBackground = true }.Start();
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				try
				{
					Command(line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex.Message);
				}
			}
			Thread.Sleep(Timeout.Infinite);
		}

		private static void Serve(HttpListener listener)
		{
			while (true)
			{
				HttpListenerContext context = listener.GetContext();
				try
				{
					Answer(context);
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex.Message);
					context.Response.StatusCode = 500;
					context.Response.Close();
				}
			}
		}

		private static void Answer(HttpListenerContext context)
		{
			string path = context.Request.Url.AbsolutePath;
			if (path.StartsWith("/images/"))
			{
				SendImage(context, Path.Combine(_options["images"], Path.GetFileName(path)));
				return;
			}
			string key;
			_paths.TryGetValue(path, out key);
			JObject request;
			using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
			{
				request = JObject.Parse(reader.ReadToEnd());
			}
			Console.WriteLine(key + " " + request.ToString(Newtonsoft.Json.Formatting.None));

			int ifVersion = (int)(decimal.Parse(_options["if-version"], System.Globalization.CultureInfo.InvariantCulture) * 100);
			string status = "0000";
			JObject answer = new JObject();
			if ((string)request["check_key"] != Hash(Address, false))
			{
				status = "0601";
			}
			else if (key == "GetSystemInfo")
			{
				context.Response.Headers["X-IF-Version"] = _options["if-version"];
				answer["system_info"] = new JArray(new JObject { ["key"] = "unregist.detection", ["val"] = _options["mode"] == "1" });
			}
			else if (key == "GetServerInfo_5_0" && ifVersion >= 500)
			{
				answer["encrypt_value"] = _options["key"].Length > 0 ? 1 : 0;
				answer["svr_version"] = _options["version"];
			}
			else if (key == "CheckEncryptKey")
			{
				// The key is sent as its SHA-1 to a 5.00 server in mode 1, as its MD5 otherwise.
				status = (string)request["encrypt_key"] == Hash(_options["key"], ifVersion >= 500 && _options["mode"] == "1") ? "0000" : "0602";
			}
			else if (key == "SyncCategory")
			{
				Console.WriteLine("Categories received:" + string.Concat(request["category"].Select(c => " " + c["id"] + " " + c["name"] + " " + c["color"] + ";")));
			}
			else
			{
				context.Response.StatusCode = 404;
			}
			context.Response.Headers["X-Status"] = status;
			byte[] body = Encoding.UTF8.GetBytes(answer.ToString());
			context.Response.ContentType = "application/json";
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		}

		private static void SendImage(HttpListenerContext context, string file)
		{
			Console.WriteLine("Image " + file);
			byte[] body = File.ReadAllBytes(file);
			if (_options["key"].Length > 0)
			{
				// AES-256-CBC with the SHA-256 of the key, the random IV before the cipher text.
				using (Aes aes = Aes.Create())
				using (SHA256 sha = SHA256.Create())
				using (MemoryStream ms = new MemoryStream())
				{
					aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(_options["key"]));
					ms.Write(aes.IV, 0, aes.IV.Length);
					using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
					{
						cs.Write(body, 0, body.Length);
					}
					body = ms.ToArray();
				}
			}
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		}

		/// <summary>
		/// Sends an alarm message: the 20-byte basic header (this server's address, a log number,
		/// the time now in UTC as BCD, the extended-information flag), then the extended block (ID
		/// 0x0001, its size, category 0xfd, message 0x01 real-time alarm or 0x03 deletion, then
		/// KEY=VALUE pairs separated by spaces). Numbers are big-endian.
		/// </summary>
		private static void Command(string[] words)
		{
			List<string> pairs = words.Skip(3).ToList();
			byte messageId = 0x03;
			if (words[0] == "alarm")
			{
				string images = "http://" + Address + ":" + _options["port"] + "/images/";
				pairs = new List<string> { "DCTPATH=" + images + words[3], "REGPATH=" + images + words[4] }.Concat(words.Skip(5)).ToList();
				messageId = 0x01;
			}
			DateTime now = DateTime.UtcNow;
			_logNo++;
			byte[] data = Encoding.UTF8.GetBytes(string.Join(" ", pairs));
			List<byte> message = new List<byte>(IPAddress.Parse(Address).GetAddressBytes()) { (byte)(_logNo >> 8), (byte)_logNo };
			message.AddRange(new[] { now.Year - 2000, now.Month, now.Day, now.Hour, now.Minute, now.Second }.Select(v => (byte)(v / 10 * 16 + v % 10)));
			message.AddRange(new byte[] { 0, 0, 0, 1, 0, 0, 0, 0 });
			int size = 8 + data.Length;
			message.AddRange(new byte[] { 0x00, 0x01, (byte)(size >> 8), (byte)size, 0xfd, messageId, 0, 0 });
			message.AddRange(data);
			using (TcpClient client = new TcpClient(words[1], int.Parse(words[2])))
			{
				client.GetStream().Write(message.ToArray(), 0, message.Count);
			}
			Console.WriteLine("Sent " + words[0] + " to " + words[1] + ":" + words[2]);
		}

		private static string Hash(string text, bool sha1)
		{
			using (HashAlgorithm hash = sha1 ? (HashAlgorithm)SHA1.Create() : MD5.Create())
			{
				return string.Concat(hash.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
			}
		}
	}
}
