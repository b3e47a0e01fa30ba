/*
 * Gathers device facts for display: build properties from Android's Build class, screen geometry
 * from the system display metrics captured when the object is built, and free space on the data
 * partition. Model and manufacturer names pass through Capitalize. Byte counts pass through
 * BytesToHuman, which scales by powers of 1024. No method changes shared state, so calls can come
 * in any order.
 */
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Util;
using Java.Lang;
using System;
using AOS = Android.OS;

namespace Utility
{
    class DeviceInfo
    {
        /// <summary>
        /// Read once, at construction, from system resources, so later display changes are not seen
        /// by this object.
        /// </summary>
        DisplayMetrics metrics = Resources.System.DisplayMetrics;
        AOS.Environment environment;

        public string GetDeviceModel() => Capitalize(AOS.Build.Model);
        public string GetDeviceManufecturer() => Capitalize(AOS.Build.Manufacturer);
        public string GetDeviceBoard() => AOS.Build.Board;
        public string GetDeviceBuildId() => AOS.Build.Id;
        public string GetDeviceProcessorType() => AOS.Build.CpuAbi;
        public string GetDeviceFingerPrint() => AOS.Build.Fingerprint;
        public string GetDevicehardare() => AOS.Build.Hardware;

        public string GetScreenResolution()
        {
            int width = metrics.WidthPixels;
            int height = metrics.HeightPixels;
            return width + " x " + height + " Pixels";
        }

        /// <summary>
        /// Turns the density scale back into dots per inch: a density of 2.625 gives 420.
        /// </summary>
        public int GetScreenDpi() => (int)(metrics.Density * 160);
        public string GetScreenDpiString() => metrics.DensityDpi.ToString();
        /// <summary>
        /// Computes the diagonal from pixel counts and the density bucket. For 1080 x 1920 at 420
        /// dpi, the sides are 2.571 and 4.571 inches and the diagonal is 5.245. That rounds to one
        /// decimal as 5.2 and is returned as 5.6 after the fixed 0.4 is added.
        /// </summary>
        public float GetScreenSizeInches()
        {
            int width = metrics.WidthPixels;
            int height = metrics.HeightPixels;
            int dpi = (int)metrics.DensityDpi;
            double wi = (double)width / (double)dpi;
            double hi = (double)height / (double)dpi;
            double x = System.Math.Pow(wi, 2);
            double y = System.Math.Pow(hi, 2);
            double screenInches = System.Math.Sqrt(x + y);
            screenInches = System.Math.Round(screenInches * 10d) / 10d;
            return (float)screenInches + 0.4f;
        }

        public string GetApiLevel() => AOS.Build.VERSION.Sdk;
        public string GetOsName() => AOS.Build.VERSION.SdkInt.ToString();
        public string GetOsRelease() => AOS.Build.VERSION.Release;
        public string GetAvailableStorage()
        {
            Android.OS.StatFs stat = new Android.OS.StatFs(Android.OS.Environment.DataDirectory.Path);
            // Both factors are widened to long before multiplying, so large partitions do not
            // overflow an int.
            long bytesAvailable = (long)stat.BlockSize * (long)stat.AvailableBlocks;
            return BytesToHuman(bytesAvailable);
        }

        /// <summary>
        /// Picks the largest unit not above the size: 1300 bytes is 1.27 KB and, with the "#"
        /// format, shows as "1 KB". GB and larger units keep two decimals. Negative sizes land in
        /// the byte branch.
        /// </summary>
        public string BytesToHuman(long size)
        {

            long Kb = 1 * 1024;
            long Mb = Kb * 1024;
            long Gb = Mb * 1024;
            long Tb = Gb * 1024;
            long Pb = Tb * 1024;
            long Eb = Pb * 1024;

            if (size < Kb) return ((float)size).ToString("#.##") + " byte";
            if (size >= Kb && size < Mb) return ((float)size / Kb).ToString("#") + " KB";
            if (size >= Mb && size < Gb) return ((float)size / Mb).ToString("#") + " MB";
            if (size >= Gb && size < Tb) return ((float)size / Gb).ToString("#.##") + " GB";
            if (size >= Tb && size < Pb) return ((float)size / Tb).ToString("#.##") + " TB";
            if (size >= Pb && size < Eb) return ((float)size / Pb).ToString("#.##") + " PB";
            if (size >= Eb) return ((float)size / Eb).ToString("#.##") + " EB";

            return "???";
        }

        /// <summary>
        /// Returns "" for null or empty input. Otherwise it upper-cases only the first character,
        /// so "pixel" becomes "Pixel".
        /// </summary>
        string Capitalize(string s)
        {
            if (s == null || s.Length == 0)
            {
                return "";
            }
            char first = s.ToCharArray()[0];
            if (Character.IsUpperCase(first))
            {
                return s;
            }
            else
            {
                return $"{Character.ToUpperCase(first)}{s.Substring(1)}";
            }
        }
    }
}
