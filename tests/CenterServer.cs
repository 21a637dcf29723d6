using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

/// <summary>
/// Starts stubs/center_server.py on a free port (pay type 3) and reads the requests it prints.
/// </summary>
public class CenterServer : IDisposable {
	public string address;
	Process process;
	BlockingCollection<string> requests = new BlockingCollection<string>();

	public CenterServer() {
		TcpListener free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		address = "127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port;
		free.Stop();
		string root = AppContext.BaseDirectory;
		while (!File.Exists(Path.Combine(root, "stubs", "center_server.py")))
			root = Path.GetDirectoryName(root.TrimEnd('/'));
		ProcessStartInfo info = new ProcessStartInfo("python3", Path.Combine(root, "stubs", "center_server.py") + " " + address.Split(':')[1] + " 3");
		info.RedirectStandardOutput = true;
		process = Process.Start(info);
		process.OutputDataReceived += delegate(object sender, DataReceivedEventArgs e) {
			if (e.Data != null)
				requests.Add(e.Data);
		};
		process.BeginOutputReadLine();
		string listening;
		requests.TryTake(out listening, 10000);
	}

	/// <summary>
	/// The next request the server got that holds part; null after five seconds without one.
	/// </summary>
	public string Request(string part) {
		string line;
		while (requests.TryTake(out line, 5000))
			if (line.Contains(part))
				return line;
		return null;
	}

	public void Dispose() {
		process.Kill();
	}
}
