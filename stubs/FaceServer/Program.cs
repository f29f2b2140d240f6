// Stand-in for the face-matching server (models ASF900/ASF950) that the plug-in talks to: a small
// HTTP server on 127.0.0.1 answering the plug-in's JSON requests from its own settings.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace FaceServer
{
	/// <summary>
	/// Start: FaceServer.exe --port N [--if-version 5.00] [--mode 0|1] [--key K]
	/// [--version "WV-ASF950 V5.00"]. The interface paths come from the plug-in's settings file
	/// beside it. A request is refused (X-Status 0601) unless its check_key is the MD5 of
	/// 127.0.0.1, the address the server answers on.
	/// </summary>
	public static class Program
	{
		private const string Address = "127.0.0.1";

		private static Dictionary<string, string> _options;
		private static Dictionary<string, string> _paths;

		public static void Main(string[] args)
		{
			_options = new Dictionary<string, string> { ["if-version"] = "5.00", ["mode"] = "0", ["key"] = string.Empty, ["version"] = "WV-ASF950 V5.00" };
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
			string key;
			_paths.TryGetValue(context.Request.Url.AbsolutePath, out key);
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

		private static string Hash(string text, bool sha1)
		{
			using (HashAlgorithm hash = sha1 ? (HashAlgorithm)SHA1.Create() : MD5.Create())
			{
				return string.Concat(hash.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
			}
		}
	}
}
