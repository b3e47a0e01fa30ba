/*
 * Checks for root access with three heuristics: a test-keys build tag, known su binary paths, and
 * whether a which lookup finds su. IsRooted runs them in that order and stops at the first one
 * that answers true. IsRooted does not include IsRooted4, which starts su directly. The
 * process-based checks report false on the exceptions they catch.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System;
using System.Linq;
using Java.IO;
using Java.Lang;
using System.IO.Compression;
using System.IO;

namespace Utility
{
    class RootChecker
    {
        public RootChecker()
        { }

        public bool IsRooted1()
        {
            // Release builds are normally signed with release-keys, so a test-keys tag points to a
            // custom or debug build.
            return Build.Tags != null && Build.Tags.Contains("test-keys");
        }

        public bool IsRooted4()
        {
            try
            {
                // Starting su throws an IOException when no su binary can be run, and the outer
                // catch turns that into false.
                Java.Lang.Process child = Runtime.GetRuntime().Exec("su");
                DataOutputStream os = new DataOutputStream(child.OutputStream);
                os.WriteBytes("echo \"Do I have root?\" >/system/sd/temporary.txt\n");
                os.WriteBytes("exit\n");
                os.Flush();
                try
                {
                    child.WaitFor();
                    // Any exit code other than 255 counts as root, so a su that runs the script
                    // and exits with 0 returns true.
                    if (child.ExitValue() != 255)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (InterruptedException e)
                {
                    return false;
                }
                finally
                {
                    // Destroy runs on every path through the inner try, including both early
                    // returns.
                    child.Destroy();
                }
            }
            catch (Java.IO.IOException e)
            {
                return false;
            }
        }

        public bool IsRooted2()
        {
            // Only checks that the file exists, not whether it can be executed.
            string[] locations = { "/system/app/Superuser.apk", "/sbin/su", "/system/bin/su", "/system/xbin/su", "/data/local/xbin/su", "/data/local/bin/su", "/system/sd/xbin/su", "/system/bin/failsafe/su", "/data/local/su", "/su/bin/su" };
            foreach (var location in locations)
            {
                if (System.IO.File.Exists(location))
                {
                    return true;
                }
            }
            return false;
        }

        public bool IsRooted3()
        {
            Java.Lang.Process process = null;
            try
            {
                process = Runtime.GetRuntime().Exec(new string[] { "/system/xbin/which", "su" });
                BufferedReader buffered =
                        new BufferedReader(
                                new InputStreamReader(process.InputStream));
                // which prints a path only when it finds su, so any first line means su was found.
                // No output gives null and returns false.
                string line = buffered.ReadLine();
                if (line != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Java.Lang.Throwable t)
            {
                // Any Java throwable, including a missing which binary, reports false.
                return false;
            }
            finally
            {
                if (process != null)
                {
                    process.Destroy();
                }
            }
        }

        public bool IsRooted()
        {
            return IsRooted1() || IsRooted2() || IsRooted3();
        }
    }
}
