// Stand-in for the country look-up server that the client asks for its country: not that server.
// It listens on 127.0.0.1 as the HTTP proxy that http_proxy names, answers every GET with a text
// that ends "= {json};", and looks the country up for the caller's address in a small table.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

/// <summary>
/// The look-up server: a table of address ranges, and a loop that answers each connection.
/// </summary>
public static class IpLookupServer
{
    public static void Main(string[] args)
    {
        TcpListener listener = Start(args.Length > 0 ? int.Parse(args[0]) : 8089);
        Console.WriteLine("iplookup listening on http://" + listener.LocalEndpoint);
        Thread.Sleep(Timeout.Infinite);
    }

    /// <summary>
    /// Starts answering on 127.0.0.1 at the port (0 for any free one) in the background.
    /// </summary>
    public static TcpListener Start(int port)
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        new Thread(() => Serve(listener)) { IsBackground = true }.Start();
        return listener;
    }

    /// <summary>
    /// The country of an IPv4 address by the table's first range that holds it.
    /// </summary>
    public static string CountryOf(IPAddress address)
    {
        uint value = ToUInt(address.MapToIPv4());
        foreach (string[] range in s_ranges)
        {
            string[] cidr = range[0].Split('/');
            int bits = int.Parse(cidr[1]);
            uint mask = bits == 0 ? 0u : uint.MaxValue << (32 - bits);
            if ((value & mask) == (ToUInt(IPAddress.Parse(cidr[0])) & mask))
                return range[1];
        }
        return "Unknown";
    }

    private static void Serve(TcpListener listener)
    {
        while (true)
        {
            using (TcpClient client = listener.AcceptTcpClient())
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                string requestLine = reader.ReadLine();
                while (!string.IsNullOrEmpty(reader.ReadLine()))
                {
                }
                IPAddress caller = ((IPEndPoint)client.Client.RemoteEndPoint).Address;
                string body = requestLine != null && requestLine.StartsWith("GET ")
                    ? "var remote_ip_info = {\"ret\":1,\"ip\":\"" + caller.MapToIPv4() + "\",\"country\":\"" + CountryOf(caller) + "\"};"
                    : string.Empty;
                string status = body.Length > 0 ? "200 OK" : "405 Method Not Allowed";
                byte[] reply = Encoding.UTF8.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: application/javascript; charset=utf-8\r\nContent-Length: "
                    + Encoding.UTF8.GetByteCount(body) + "\r\nConnection: close\r\n\r\n" + body);
                stream.Write(reply, 0, reply.Length);
            }
        }
    }

    private static uint ToUInt(IPAddress address)
    {
        byte[] bytes = address.GetAddressBytes();
        return (uint)(bytes[0] << 24 | bytes[1] << 16 | bytes[2] << 8 | bytes[3]);
    }

    private static readonly string[][] s_ranges =
    {
        new[] { "127.0.0.0/8", "Loopback" },
        new[] { "10.0.0.0/8", "Private network" },
        new[] { "172.16.0.0/12", "Private network" },
        new[] { "192.168.0.0/16", "Private network" },
        new[] { "192.0.2.0/24", "Documentation" },
    };
}
