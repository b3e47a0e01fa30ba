using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json.Linq;
using StandIn;
using Xunit;

// The stand-in's Application.Context, MainActivity.IsAdInQueue and HttpClient.DefaultProxy are process-wide.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace what_is_My_IP.Tests
{
    /// <summary>Each test has its own lookup replacement, on a free port with a table it writes, and device files:
    /// stubs/device.json with the proxy at that replacement and the test's changes.</summary>
    public abstract class OnDevice : IDisposable
    {
        protected const string Wellington = "127.0.0.0,127.255.255.255,NZ,New Zealand,WGN,Wellington,Wellington,6011,Pacific/Auckland,-41.2866,174.7756,0";
        readonly string table = Path.GetTempFileName();
        protected readonly FreeGeoIp.Server Server;

        protected OnDevice()
        {
            WriteTable(Wellington);
            Server = new FreeGeoIp.Server(0, table);
        }

        protected void WriteTable(string row) => File.WriteAllText(table,
            "first_ip,last_ip,country_code,country_name,region_code,region_name,city,zip_code,time_zone,latitude,longitude,metro_code\n" + row + "\n");

        protected string DeviceFile(Action<JObject> change = null)
        {
            var device = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "device.json")));
            device["HttpProxy"] = $"http://127.0.0.1:{Server.Port}";
            change?.Invoke(device);
            var path = Path.GetTempFileName();
            File.WriteAllText(path, device.ToString());
            return path;
        }

        protected void Load(Action<JObject> change = null) => Device.Load(DeviceFile(change));

        /// <summary>Launches the app as the host does and returns every view's text once the screen settles.</summary>
        protected Dictionary<string, string> Launch(Action<JObject> change = null)
        {
            Host.Launch(typeof(MainActivity).Assembly, DeviceFile(change));
            Host.Settle();
            return Host.Texts();
        }

        protected static List<string> Log => Device.Current.Log;

        public void Dispose() => Server.Dispose();
    }
}
