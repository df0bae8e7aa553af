using System;
using System.Collections.Concurrent;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GALRETRA.UI.Utility
{
    public static class MD5Helper
    {
        /// <summary>
        /// MD5 of the UTF-8 text as 32 upper-case hex digits.
        /// </summary>
        public static string GetCustomMD5(string text)
        {
            using (var md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? string.Empty)).Select(i => i.ToString("X2")));
            }
        }
    }

    public static class ZipHelper
    {
        /// <summary>
        /// Packs the folder and everything below it into zipFile; an existing zipFile is replaced.
        /// </summary>
        public static void ZipDirectory(string directory, string zipFile)
        {
            if (File.Exists(zipFile))
            {
                File.Delete(zipFile);
            }
            ZipFile.CreateFromDirectory(directory, zipFile);
        }
    }

    public static class FileHelper
    {
        /// <summary>
        /// Deletes the folder with all it holds; a missing folder is left alone.
        /// </summary>
        public static void RemoveDirectory(string path)
        {
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
        }

        public static void CreateDirectory(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }
    }

    /// <summary>
    /// Signals by name: Release signals the name, Wait waits for a signal of it. A signal given
    /// before anyone waits is kept for the next Wait.
    /// </summary>
    public static class SemaphoreHelper
    {
        private static readonly ConcurrentDictionary<string, SemaphoreSlim> semaphores = new ConcurrentDictionary<string, SemaphoreSlim>();

        /// <summary>
        /// false when no signal came within the timeout.
        /// </summary>
        public static bool Wait(string key, int millisecondsTimeout)
        {
            return semaphores.GetOrAdd(key, i => new SemaphoreSlim(0)).Wait(millisecondsTimeout);
        }

        /// <summary>
        /// Gives releaseCount signals; below 1, one.
        /// </summary>
        public static void Release(string key, int releaseCount = 0)
        {
            semaphores.GetOrAdd(key, i => new SemaphoreSlim(0)).Release(Math.Max(1, releaseCount));
        }
    }

    public static class SystemHelper
    {
        [Flags]
        private enum ExecutionState : uint
        {
            SystemRequired = 0x1,
            DisplayRequired = 0x2,
            Continuous = 0x80000000
        }

        [DllImport("kernel32.dll")]
        private static extern ExecutionState SetThreadExecutionState(ExecutionState state);

        /// <summary>
        /// true keeps the computer and screen awake while the program runs; false lets them sleep
        /// again.
        /// </summary>
        public static void SleepControl(bool keepAwake)
        {
            SetThreadExecutionState(keepAwake
                ? ExecutionState.Continuous | ExecutionState.SystemRequired | ExecutionState.DisplayRequired
                : ExecutionState.Continuous);
        }
    }

    public static class ScreenExtend
    {
        public static Screen[] GetScreens()
        {
            return Screen.AllScreens;
        }
    }

    /// <summary>
    /// The time of the network (an NTP server), asked once in the background at first use. Until
    /// it answers, and when it cannot be reached, the local clock is used.
    /// </summary>
    public static class DateTimeNet
    {
        private const string NtpServer = "time.windows.com";
        private static readonly TimeSpan ErrorLimit = TimeSpan.FromMinutes(1);
        private static readonly Task<TimeSpan?> offset = Task.Run(() => GetOffset());

        public static DateTime Now => DateTime.Now + (offset.IsCompleted ? offset.Result ?? TimeSpan.Zero : TimeSpan.Zero);

        /// <summary>
        /// true when the local clock is more than a minute off the network time. Waits at most
        /// five seconds for the answer; without one the clock counts as right.
        /// </summary>
        public static bool IsErrorTime
        {
            get
            {
                offset.Wait(5000);
                return offset.IsCompleted && offset.Result.HasValue && offset.Result.Value.Duration() > ErrorLimit;
            }
        }

        /// <summary>
        /// Network time less local time, from one SNTP request (RFC 4330).
        /// </summary>
        private static TimeSpan? GetOffset()
        {
            try
            {
                var request = new byte[48];
                request[0] = 0x1B;
                using (var udp = new UdpClient(NtpServer, 123))
                {
                    udp.Client.ReceiveTimeout = 3000;
                    udp.Send(request, request.Length);
                    IPEndPoint remote = null;
                    var answer = udp.Receive(ref remote);
                    var now = DateTime.UtcNow;
                    ulong seconds = (ulong)answer[40] << 24 | (ulong)answer[41] << 16 | (ulong)answer[42] << 8 | answer[43];
                    ulong fraction = (ulong)answer[44] << 24 | (ulong)answer[45] << 16 | (ulong)answer[46] << 8 | answer[47];
                    var network = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(seconds * 1000 + fraction * 1000 / 0x100000000L);
                    return network - now;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
