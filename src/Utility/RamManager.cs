/*
 * Takes a snapshot of system memory from the activity service at construction and again on each
 * Refresh. It reports totals in MiB and available memory as a percentage of the total.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Utility
{
    class RamManager
    {
        ActivityManager.MemoryInfo memoryInfo;
        ActivityManager activityManager;
        Context context;
        public RamManager(Context context)
        {
            this.context = context;
            memoryInfo = new ActivityManager.MemoryInfo();
            activityManager = context.GetSystemService(Context.ActivityService) as ActivityManager;
            activityManager.GetMemoryInfo(memoryInfo);
        }

        public void Refresh()
        {
            activityManager = context.GetSystemService(Context.ActivityService) as ActivityManager;
            activityManager.GetMemoryInfo(memoryInfo);
        }

        /// <summary>
        /// Integer division by 1048576 truncates before the double conversion: 3,900,000,000 bytes
        /// gives 3719.
        /// </summary>
        public double GetTotalMemory() => (memoryInfo.TotalMem / 1048576L);
        public double GetAvailMemory() => (memoryInfo.AvailMem / 1048576L);


        /// <summary>
        /// Built from the truncated MiB values: 1500 available out of 3719 gives about 40.3.
        /// </summary>
        public float GetMemoryPercentage() => (float)((GetAvailMemory() * 100) / GetTotalMemory());

    }
}
