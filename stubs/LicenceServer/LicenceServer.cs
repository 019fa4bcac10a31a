// Stand-in for the vendor's activation server that load2 asks: a small HTTP responder on the
// loopback address only, answering every request (every serial) with "x", an invalid serial. The
// player reaches it as its HTTP proxy (http_proxy=http://127.0.0.1:PORT).
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

public sealed class LicenceServer : IDisposable
{
    readonly TcpListener listener;
    readonly CancellationTokenSource stop = new CancellationTokenSource();

    public int Port { get; }

    /// <summary>The request line of every request answered.</summary>
    public readonly ConcurrentQueue<string> Requests = new ConcurrentQueue<string>();

    public LicenceServer(int port = 0)
    {
        listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Port = ((IPEndPoint)listener.LocalEndpoint).Port;
        _ = Task.Run(Serve);
    }

    async Task Serve()
    {
        while (!stop.IsCancellationRequested)
        {
            TcpClient client;
            try { client = await listener.AcceptTcpClientAsync(stop.Token); }
            catch (Exception) { return; }
            _ = Task.Run(() => Answer(client));
        }
    }

    async Task Answer(TcpClient client)
    {
        using (client)
        {
            var stream = client.GetStream();
            var request = new StringBuilder();
            var buffer = new byte[4096];
            while (!request.ToString().Contains("\r\n\r\n"))
            {
                int read = await stream.ReadAsync(buffer, 0, buffer.Length);
                if (read == 0) return;
                request.Append(Encoding.ASCII.GetString(buffer, 0, read));
            }
            Requests.Enqueue(request.ToString().Split("\r\n")[0]);
            var reply = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/plain\r\nContent-Length: 1\r\nConnection: close\r\n\r\nx");
            await stream.WriteAsync(reply, 0, reply.Length);
        }
    }

    public void Dispose()
    {
        stop.Cancel();
        listener.Stop();
    }

    public static void Main(string[] args)
    {
        using (var server = new LicenceServer(args.Length > 0 ? int.Parse(args[0]) : 0))
        {
            Console.WriteLine("licence stand-in on 127.0.0.1:" + server.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
