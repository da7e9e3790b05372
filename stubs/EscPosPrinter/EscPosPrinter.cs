// Stand-in for an ESC/POS network printer (a device not to be had here): it listens on 127.0.0.1 on the given port,
// like a printer on TCP 9100, and writes each job it receives, as the raw bytes, to a file of its folder.
// With a second port it is also the stand-in of the cloud print relay (KMSServer_API, a server not to be had):
// it takes the HTTP POSTs of CloudPrintService ("‰prn‰printer‰data‰end") and writes the data of each to the folder.
// Start: dotnet run --project stubs/EscPosPrinter -- <port> <folder> [relay port]
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace EscPosPrinter;

public sealed class Printer : IDisposable
{
    private readonly TcpListener listener;
    private readonly CancellationTokenSource stop = new();
    private int jobs;

    public string Folder { get; }
    public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

    /// <summary>Listens on 127.0.0.1:<paramref name="port"/> (0 = a free port); jobs go to <paramref name="folder"/>.</summary>
    public Printer(int port, string folder)
    {
        Folder = Directory.CreateDirectory(folder).FullName;
        listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        _ = Task.Run(Accept);
    }

    /// <summary>The jobs received so far, oldest first.</summary>
    public List<byte[]> Jobs() => Directory.GetFiles(Folder, "*.bin").Order().Select(File.ReadAllBytes).ToList();

    private async Task Accept()
    {
        while (!stop.IsCancellationRequested)
        {
            TcpClient client;
            try { client = await listener.AcceptTcpClientAsync(stop.Token); }
            catch (OperationCanceledException) { return; }
            _ = Task.Run(async () =>
            {
                using (client)
                {
                    var data = new MemoryStream();
                    await client.GetStream().CopyToAsync(data);
                    Write(data.ToArray());
                }
            });
        }
    }

    private void Write(byte[] job)
    {
        var name = $"{DateTime.Now:yyyyMMdd-HHmmss}-{Interlocked.Increment(ref jobs):D5}";
        File.WriteAllBytes(Path.Combine(Folder, name + ".tmp"), job);
        File.Move(Path.Combine(Folder, name + ".tmp"), Path.Combine(Folder, name + ".bin"));
    }

    /// <summary>The cloud print relay on http://127.0.0.1:<paramref name="port"/>/: each "‰prn‰printer‰data‰end" message
    /// becomes a job of this printer, its data in GB2312 as the shop's printer gets it; the answer names the printer.</summary>
    public void Relay(int port)
    {
        var http = new HttpListener();
        http.Prefixes.Add($"http://127.0.0.1:{port}/");
        http.Start();
        stop.Token.Register(http.Stop);
        _ = Task.Run(async () =>
        {
            while (!stop.IsCancellationRequested)
            {
                HttpListenerContext context;
                try { context = await http.GetContextAsync(); }
                catch (Exception) when (stop.IsCancellationRequested) { return; }
                var message = await new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEndAsync();
                var parts = message.Split('‰');
                var ok = parts.Length == 5 && parts[1] == "prn" && parts[4] == "end";
                if (ok)
                    Write(Encoding.GetEncoding("GB2312").GetBytes(parts[3]));
                context.Response.StatusCode = ok ? 200 : 400;
                await context.Response.OutputStream.WriteAsync(Encoding.UTF8.GetBytes(ok ? $"OK {parts[2]}" : "ERR: not a print message"));
                context.Response.Close();
            }
        });
    }

    public void Dispose()
    {
        stop.Cancel();
        listener.Stop();
    }

    public static void Main(string[] args)
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        using var printer = new Printer(args.Length > 0 ? int.Parse(args[0]) : 9100, args.Length > 1 ? args[1] : "printer-jobs");
        Console.WriteLine($"ESC/POS printer stand-in on 127.0.0.1:{printer.Port}, jobs in {printer.Folder}");
        if (args.Length > 2)
        {
            printer.Relay(int.Parse(args[2]));
            Console.WriteLine($"Cloud print relay stand-in on http://127.0.0.1:{args[2]}/");
        }
        Thread.Sleep(Timeout.Infinite);
    }
}
