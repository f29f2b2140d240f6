using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Calbevia.Plugins.FaceMatching.Tests
{
	/// <summary>
	/// Base of the tests that keep settings (the settings window's file, the host's configuration):
	/// they keep them in a folder of their own and run one after another.
	/// </summary>
	public abstract class SettingsFolder
	{
		static SettingsFolder()
		{
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "fmtests" + Guid.NewGuid()));
		}

		internal static void WaitUntil(Func<bool> done)
		{
			for (int i = 0; i < 200 && !done(); i++)
			{
				Thread.Sleep(50);
			}
			Xunit.Assert.True(done());
		}
	}

	/// <summary>
	/// The face-server stand-in, started on a free loopback port for one test.
	/// </summary>
	public sealed class FaceServerProcess : IDisposable
	{
		private readonly Process _process;

		public string Port { get; }

		public FaceServerProcess(string options)
		{
			this.Port = FreePort();
			string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FaceServer.exe");
			this._process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" --port " + this.Port + " " + options) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true });
			this._process.OutputDataReceived += (sender, args) => this.Output += args.Data + "\n";
			this._process.BeginOutputReadLine();
			for (int i = 0; i < 100 && !this.Output.Contains("Face server stand-in"); i++)
			{
				Thread.Sleep(100);
			}
		}

		public string Output { get; private set; } = string.Empty;

		/// <summary>
		/// A command on the stand-in's standard input.
		/// </summary>
		public void Send(string command)
		{
			this._process.StandardInput.WriteLine(command);
			this._process.StandardInput.Flush();
		}

		public static string FreePort()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port.ToString();
		}

		public void Dispose()
		{
			this._process.Kill();
			this._process.Dispose();
		}
	}
}
