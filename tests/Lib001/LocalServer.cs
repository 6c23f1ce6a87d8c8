using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Tests.Lib001
{
	// A small HTTP server on 127.0.0.1 for the tests; it also answers proxy requests (absolute URLs).
	sealed class LocalServer : IDisposable
	{
		public sealed class Reply
		{
			public int Status = 200;
			public string Type = "text/html";
			public byte[] Body = new byte[0];

			public static implicit operator Reply(string text)
			{
				return new Reply { Body = Encoding.UTF8.GetBytes(text), Type = text.StartsWith("{") ? "application/json" : "text/html" };
			}
		}

		readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		readonly Func<string, Uri, string, Reply> handler;

		public LocalServer(Func<string, Uri, string, Reply> handler)
		{
			this.handler = handler;
			listener.Start();
			new Thread(Accept) { IsBackground = true }.Start();
		}

		public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

		public string Url => "http://127.0.0.1:" + Port;

		void Accept()
		{
			try
			{
				while (true)
				{
					TcpClient client = listener.AcceptTcpClient();
					ThreadPool.QueueUserWorkItem(_ => Serve(client));
				}
			}
			catch (Exception)
			{
			}
		}

		void Serve(TcpClient client)
		{
			using (client)
			using (NetworkStream stream = client.GetStream())
			{
				try
				{
					StringBuilder head = new StringBuilder();
					while (!head.ToString().EndsWith("\r\n\r\n"))
					{
						int b = stream.ReadByte();
						if (b < 0)
						{
							return;
						}
						head.Append((char)b);
					}
					string[] lines = head.ToString().Split(new[] { "\r\n" }, StringSplitOptions.None);
					string[] request = lines[0].Split(' ');
					int length = 0;
					foreach (string line in lines)
					{
						if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
						{
							length = int.Parse(line.Substring(15).Trim());
						}
					}
					byte[] body = new byte[length];
					for (int read = 0; read < length;)
					{
						read += stream.Read(body, read, length - read);
					}
					Reply reply = request[0] == "CONNECT" ? new Reply { Status = 403 } : handler(request[0], request[1].StartsWith("/") ? new Uri(Url + request[1]) : new Uri(request[1]), Encoding.UTF8.GetString(body)) ?? new Reply { Status = 404 };
					byte[] header = Encoding.ASCII.GetBytes(string.Format("HTTP/1.1 {0} X\r\nContent-Type: {1}\r\nContent-Length: {2}\r\nConnection: close\r\n\r\n", reply.Status, reply.Type, reply.Body.Length));
					stream.Write(header, 0, header.Length);
					stream.Write(reply.Body, 0, reply.Body.Length);
				}
				catch (Exception)
				{
				}
			}
		}

		// Sends the web requests of this process and of the programs it starts (the helper) through the server
		// (which refuses tunnels) for as long as the result is not disposed.
		public IDisposable AsProxy()
		{
			IWebProxy old = WebRequest.DefaultWebProxy;
			WebRequest.DefaultWebProxy = new WebProxy(Url);
			Environment.SetEnvironmentVariable("http_proxy", Url);
			Environment.SetEnvironmentVariable("https_proxy", Url);
			return new Restore(() =>
			{
				WebRequest.DefaultWebProxy = old;
				Environment.SetEnvironmentVariable("http_proxy", null);
				Environment.SetEnvironmentVariable("https_proxy", null);
			});
		}

		sealed class Restore : IDisposable
		{
			readonly Action action;

			public Restore(Action action)
			{
				this.action = action;
			}

			public void Dispose()
			{
				action();
			}
		}

		public void Dispose()
		{
			listener.Stop();
		}
	}
}
