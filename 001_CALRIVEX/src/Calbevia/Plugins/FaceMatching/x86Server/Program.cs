/*
 * Hosts ProcServer over a local named pipe and keeps it open while a process named by the first
 * argument runs. The working directory is first set to the executable's folder, because the
 * tracker reads its ini file from the current directory. Exceptions are written to trace output.
 * The host is closed once the watched process is gone or polling fails.
 */
using System;

using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Description;

using Calbevia.Plugins.FaceMatching.Common;

namespace Calbevia.Plugins.FaceMatching.x86Server
{
	class Program
	{
		static void Main(string[] args)
		{
			try
			{
				Directory.SetCurrentDirectory(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));

				string serviceURI = "net.pipe://localhost";
				string serviceAddress = "InterProcessCommunication";

				ServiceHost host = new ServiceHost(new ProcServer(), new[] { new Uri(serviceURI) });
				NetNamedPipeBinding namedPipeBinding = new NetNamedPipeBinding();
				// Allows messages of up to 128 × 1024 × 1024 bytes so that large image arrays fit
				// in one call.
				namedPipeBinding.MaxReceivedMessageSize = 134217728;
				host.AddServiceEndpoint(typeof(IBridgeX86Contract), namedPipeBinding, serviceAddress);
				host.Open();

				try
				{
					string processName = "";
					if (args.Length > 0)
					{
						processName = args[0];
					}

					Process[] processes;
					bool alive;
					// Polls once a second while the named process exists; any instance with that
					// name keeps the host alive. Each poll's process objects are released.
					do
					{
						processes = Process.GetProcessesByName(processName);
						// Waits only on the first match. If WaitForExit(1000) returns false, that
						// process is still running after one second and the loop repeats. Once it
						// exits, the next poll looks for any other instance with the same name.
						alive = processes.Length > 0 && !processes[0].WaitForExit(1000);
						foreach (Process process in processes)
						{
							process.Dispose();
						}
					}
					while (alive);
				}
				catch (Exception ex)
				{
					System.Diagnostics.Trace.WriteLine(ex.ToString());
				}
				finally
				{
					host.Close();
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex.ToString());
			}
		}
	}
}
