// Stand-in of Mono.Android's Java.Lang and Java.IO: only the members the app calls. Runtime.Exec hands on to a
// real process on this machine.
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;

namespace Java.Lang
{
    public static class Character
    {
        public static bool IsUpperCase(char ch) => char.IsUpper(ch);
        public static char ToUpperCase(char ch) => char.ToUpperInvariant(ch);
    }

    public class Throwable : System.Exception
    {
        public Throwable(string message = null) : base(message) { }
    }

    public class InterruptedException : Throwable { }

    public class Runtime
    {
        public static Runtime GetRuntime() => new Runtime();

        /// <summary>As Java's: the command is split at white space.</summary>
        public Process Exec(string command) => Exec(command.Split((char[])null, StringSplitOptions.RemoveEmptyEntries));

        public Process Exec(string[] cmdarray)
        {
            // Standard error is not redirected, so it goes to this program's console, whereas a
            // Java process pipes it to its error stream.
            var start = new System.Diagnostics.ProcessStartInfo(cmdarray[0]) { RedirectStandardInput = true, RedirectStandardOutput = true };
            foreach (var argument in cmdarray.Skip(1)) start.ArgumentList.Add(argument);
            try
            {
                return new Process(System.Diagnostics.Process.Start(start));
            }
            catch (Win32Exception e)
            {
                throw new Java.IO.IOException(e.Message);
            }
        }
    }

    public class Process
    {
        readonly System.Diagnostics.Process process;

        internal Process(System.Diagnostics.Process process) { this.process = process; }

        public Stream OutputStream => process.StandardInput.BaseStream;
        public Stream InputStream => process.StandardOutput.BaseStream;

        /// <summary>
        /// Never throws InterruptedException here. Java's waitFor throws it when the waiting thread
        /// is interrupted.
        /// </summary>
        public int WaitFor()
        {
            process.WaitForExit();
            return process.ExitCode;
        }

        public int ExitValue() => process.ExitCode;

        public void Destroy()
        {
            if (!process.HasExited) process.Kill();
            process.Dispose();
        }
    }
}

namespace Java.IO
{
    public class File
    {
        public File(string path) { Path = path; }

        public string Path { get; }
    }

    public class IOException : Java.Lang.Throwable
    {
        public IOException(string message) : base(message) { }
    }

    public class DataOutputStream
    {
        readonly Stream stream;

        public DataOutputStream(Stream stream) { this.stream = stream; }

        public void WriteBytes(string s)
        {
            foreach (var ch in s) stream.WriteByte((byte)ch);
        }

        public void Flush() => stream.Flush();
    }

    public class InputStreamReader : StreamReader
    {
        public InputStreamReader(Stream stream) : base(stream) { }
    }

    public class BufferedReader
    {
        readonly TextReader reader;

        public BufferedReader(TextReader reader) { this.reader = reader; }

        public string ReadLine() => reader.ReadLine();
    }
}
