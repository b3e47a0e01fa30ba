// Replacement of the lookup server (freegeoip.net) on this machine: on 127.0.0.1, GET /json/ (also as a proxied
// request with the absolute URL) answers the caller's IP looked up in a table of IP ranges, read anew each time.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace FreeGeoIp
{
    public class Server : IDisposable
    {
        readonly TcpListener listener;
        readonly string table;

        /// <summary>Listens on 127.0.0.1 at the port (0: a free one). The table is a CSV file: first IP, last IP,
        /// then the answer's fields, named in its header line.</summary>
        public Server(int port, string table)
        {
            this.table = table;
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            _ = Accept();
        }

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        async Task Accept()
        {
            while (true)
            {
                TcpClient client;
                try { client = await listener.AcceptTcpClientAsync(); }
                catch (Exception) { return; }
                _ = Task.Run(() => Answer(client));
            }
        }

        void Answer(TcpClient client)
        {
            using (client)
            {
                var stream = client.GetStream();
                var reader = new StreamReader(stream, Encoding.ASCII);
                var request = (reader.ReadLine() ?? "").Split(' ');
                while (!string.IsNullOrEmpty(reader.ReadLine())) { }
                var path = request.Length == 3 ? new Uri(new Uri("http://localhost"), request[1]).AbsolutePath : "";
                var found = request[0] == "GET" && path == "/json/";
                var body = Encoding.UTF8.GetBytes(found ? Lookup(((IPEndPoint)client.Client.RemoteEndPoint).Address.MapToIPv4()) : "not found");
                stream.Write(Encoding.ASCII.GetBytes($"HTTP/1.1 {(found ? "200 OK" : "404 Not Found")}\r\nContent-Type: {(found ? "application/json" : "text/plain")}\r\n" +
                    $"Content-Length: {body.Length}\r\nConnection: close\r\n\r\n"));
                stream.Write(body);
            }
        }

        string Lookup(IPAddress ip)
        {
            var rows = File.ReadAllLines(table).Where(line => line != "").Select(line => line.Split(',')).ToList();
            var row = rows.Skip(1).FirstOrDefault(r => Number(IPAddress.Parse(r[0])) <= Number(ip) && Number(ip) <= Number(IPAddress.Parse(r[1])));
            var answer = new Dictionary<string, string> { ["ip"] = ip.ToString() };
            for (int i = 2; i < rows[0].Length; i++) answer[rows[0][i]] = row?[i] ?? "";
            return JsonSerializer.Serialize(answer);
        }

        static uint Number(IPAddress ip) => BinaryPrimitives.ReadUInt32BigEndian(ip.GetAddressBytes());

        public void Dispose() => listener.Stop();
    }
}
