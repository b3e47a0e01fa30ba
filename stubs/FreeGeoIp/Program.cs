// Replacement of the lookup server, as a program: FreeGeoIp PORT [TABLE]. Runs until it is stopped.
using System;
using System.IO;
using System.Threading;

using var server = new FreeGeoIp.Server(int.Parse(args[0]), args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "locations.csv"));
Console.WriteLine($"FreeGeoIp replacement listening on 127.0.0.1:{server.Port}");
Thread.Sleep(Timeout.Infinite);
