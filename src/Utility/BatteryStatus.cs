/*
 * Reads the battery state once, when the object is built, by registering a null receiver for the
 * battery-changed action. That call returns the latest sticky broadcast without subscribing to
 * later updates. Every getter then reads one extra from that stored intent and formats it as
 * display text. Values therefore stay fixed until RegisterBatteryReciver fetches a fresh snapshot.
 * Missing extras fall back to defaults such as -1 or 0, and the switch-based getters map those to
 * fallback labels.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Utility
{
    class BatteryStatus
    {
        IntentFilter filter;
        Intent batteryStatus;

        public BatteryStatus()
        {
            filter = new IntentFilter(Intent.ActionBatteryChanged);
            // With a null receiver nothing is subscribed. The returned intent is the latest sticky
            // battery broadcast, kept as the snapshot that all getters read.
            batteryStatus = Application.Context.RegisterReceiver(null, filter);
        }

        /// <summary>
        /// Repeats the constructor's fetch, so calling it before the getters replaces the old
        /// snapshot with the current battery state.
        /// </summary>
        public void RegisterBatteryReciver()
        {
            filter = new IntentFilter(Intent.ActionBatteryChanged);
            batteryStatus = Application.Context.RegisterReceiver(null, filter);
        }

        public string GetTechnology() => batteryStatus.GetStringExtra("technology");
        /// <summary>
        /// Temperature arrives in tenths of a degree Celsius: 312 becomes 31.2 and, with the "0"
        /// format, shows as "31".
        /// </summary>
        public string GetBatteryTempratureInDegree() => (batteryStatus.GetIntExtra("temperature", -1) / 10.0f).ToString("0");
        /// <summary>
        /// Uses the same tenths value converted to Fahrenheit: 312 becomes 31.2 × 1.8 + 32 = 88.16,
        /// shown as "88".
        /// </summary>
        public string GetBatteryTempratureInFH() => (batteryStatus.GetIntExtra("temperature", -1) / 10.0f * 1.8 + 32).ToString("0");
        /// <summary>
        /// Voltage arrives in millivolts: 4200 becomes 4.2 and shows as "4.2".
        /// </summary>
        public string GetBatteryVoltageInVolts() => (batteryStatus.GetIntExtra("voltage", -1) / 1000.0f).ToString("0.0");
        /// <summary>
        /// Keeps the raw millivolt value, but the "0.0" format adds a decimal, so 4200 shows as
        /// "4200.0".
        /// </summary>
        public string GetBatteryVoltageInMiliVolts() => (batteryStatus.GetIntExtra("voltage", -1)).ToString("0.0");

        public string GetPluggedStatus()
        {
            // Any other value, including the -1 default, counts as unplugged.
            int chargePlug = batteryStatus.GetIntExtra("plugged", -1);
            switch (chargePlug)
            {
                case (int)BatteryPlugged.Ac:
                    return "AC";
                case (int)BatteryPlugged.Usb:
                    return "USB";
                case (int)BatteryPlugged.Wireless:
                    return "Wireless";
            }

            return "UnPlugged";
        }

        public string GetBatteryHealth()
        {
            // The default is 0 when the extra is missing. That value, and any health code not
            // listed below, falls through to "Unknown".
            int status = batteryStatus.GetIntExtra("health", 0);
            switch (status)
            {
                case (int)Android.OS.BatteryHealth.Cold:
                    return "Cold";
                case (int)Android.OS.BatteryHealth.Dead:
                    return "Dead";
                case (int)Android.OS.BatteryHealth.Good:
                    return "Good";
                case (int)Android.OS.BatteryHealth.Overheat:
                    return "OverHeat";
                case (int)Android.OS.BatteryHealth.OverVoltage:
                    return "OverVoltage";
            }
            return "Unknown";
        }

        /// <summary>
        /// Prints the raw level extra with a percent sign and does not divide by any scale extra. A
        /// missing level shows as "-1%".
        /// </summary>
        public string GetChargeLevel() => batteryStatus.GetIntExtra("level", -1) + "%";
        /// <summary>
        /// A missing array becomes an empty one, so the result is an empty string rather than a
        /// null reference.
        /// </summary>
        public string GetCurrentValue() => string.Join(", ", batteryStatus.GetIntArrayExtra("current_avg") ?? new int[0]);

        public string GetRemainingChargeLevel()
        {
            int status = batteryStatus.GetIntExtra("status", 0);
            switch (status)
            {
                case (int)Android.OS.BatteryStatus.Charging:
                    // While charging, reports the gap to 100: level 63 gives |63 - 100| = "37%".
                    // Codes not listed, including the default 0, return "Not Charging".
                    return Math.Abs(batteryStatus.GetIntExtra("level", -1) - 100) + "%";
                case (int)Android.OS.BatteryStatus.Discharging:
                    return "Not Charching";
                case (int)Android.OS.BatteryStatus.Full:
                    return "Full";
                case (int)Android.OS.BatteryStatus.NotCharging:
                    return "Not Charging";

            }
            return "Not Charging";
        }

        /// <summary>
        /// Does the same plug lookup as GetPluggedStatus, but with longer labels for AC and USB.
        /// </summary>
        public string GetCharegerConnectionStatus()
        {
            int chargePlug = batteryStatus.GetIntExtra("plugged", -1);
            switch (chargePlug)
            {
                case (int)BatteryPlugged.Ac:
                    return "Plugged (AC)";
                case (int)BatteryPlugged.Usb:
                    return "Plugged (USB)";
                case (int)BatteryPlugged.Wireless:
                    return "Wireless";
            }

            return "UnPlugged";
        }

        public string GetBatteryStatus()
        {
            // Unlike GetRemainingChargeLevel, unlisted codes here, including the missing-extra
            // default 0, map to "UnKnown".
            int status = batteryStatus.GetIntExtra("status", 0);

            switch (status)
            {
                case (int)Android.OS.BatteryStatus.Charging:
                    return "Charging";
                case (int)Android.OS.BatteryStatus.Discharging:
                    return "DisCharching";
                case (int)Android.OS.BatteryStatus.Full:
                    return "Full";
                case (int)Android.OS.BatteryStatus.NotCharging:
                    return "Not Charging";
                default:
                    return "UnKnown";
            }
        }
    }
}
