// The start: does the Android host's part. Arguments: [device file] [tap ...], each tap a view id or an item of
// the popup menu that shows. Launches the MainLauncher activity, prints what the device showed and every view's
// text, then taps.
using System;
using System.Linq;
using System.Reflection;
using StandIn;

Host.Launch(Assembly.Load("what_is_My_IP"), args.Length > 0 ? args[0] : "stubs/device.json");
Host.Settle();
var printed = 0;
PrintShown();
foreach (var (id, text) in Host.Texts()) Console.WriteLine($"  {id}: {text}");
foreach (var tap in args.Skip(1))
{
    Console.WriteLine($"tap {tap}");
    Host.Tap(tap);
    PrintShown();
}

void PrintShown()
{
    foreach (var shown in Device.Current.Log.Skip(printed)) Console.WriteLine($"  {shown}");
    printed = Device.Current.Log.Count;
}
