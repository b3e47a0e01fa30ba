// Stand-in of Mono.Android's Android.OS, Android.Util and Android.Runtime: only the members the app calls,
// with the stand-in device's values. Enum values are Android's own.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using StandIn;

namespace Android.OS
{
    public class Bundle { }

    public static class Build
    {
        static string Get([CallerMemberName] string name = null) => Device.Current.Build.GetValueOrDefault(name);

        public static string Tags => Get();
        public static string Model => Get();
        public static string Manufacturer => Get();
        public static string Board => Get();
        public static string Id => Get();
        public static string CpuAbi => Get();
        public static string Fingerprint => Get();
        public static string Hardware => Get();

        public static class VERSION
        {
            public static string Sdk => Get();
            /// <summary>
            /// Parses the device file's Sdk string, so a device file without it throws here,
            /// whereas Android always has a value.
            /// </summary>
            public static BuildVersionCodes SdkInt => (BuildVersionCodes)int.Parse(Sdk);
            public static string Release => Get();
        }
    }

    public enum BuildVersionCodes
    {
        Base = 1, Base11, Cupcake, Donut, Eclair, Eclair01, EclairMr1, Froyo, Gingerbread, GingerbreadMr1, Honeycomb,
        HoneycombMr1, HoneycombMr2, IceCreamSandwich, IceCreamSandwichMr1, JellyBean, JellyBeanMr1, JellyBeanMr2, Kitkat,
        KitkatWatch, Lollipop, LollipopMr1, M, N, NMr1, O, OMr1, P, Q, R, S, SV2, Tiramisu, UpsideDownCake, VanillaIceCream, Baklava
    }

    public class StatFs
    {
        /// <summary>
        /// The path is ignored: every path reports the device file's single block size and count.
        /// </summary>
        public StatFs(string path) { }

        public int BlockSize => Device.Current.BlockSize;
        public int AvailableBlocks => Device.Current.AvailableBlocks;
    }

    public class Environment
    {
        public static Java.IO.File DataDirectory => new Java.IO.File("/data");
    }

    public enum BatteryHealth { Unknown = 1, Good, Overheat, Dead, OverVoltage, UnspecifiedFailure, Cold }

    public enum BatteryStatus { Unknown = 1, Charging, Discharging, NotCharging, Full }

    [Flags]
    public enum BatteryPlugged { Ac = 1, Usb = 2, Wireless = 4 }
}

namespace Android.Util
{
    public class DisplayMetrics
    {
        public int WidthPixels, HeightPixels, DensityDpi;
        public float Density;
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }
}
