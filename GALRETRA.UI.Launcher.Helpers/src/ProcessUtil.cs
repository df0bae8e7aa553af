/*
 * Kills every running process whose main module path exactly equals a given file's full path. The
 * string overload runs only when the file exists and hands off to the FileInfo overload, which
 * scans all processes, drops those it cannot inspect and kills each match.
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.IO;

namespace GALRETRA.UI.Launcher.Helpers
{
    public static class ProcessUtil
    {
        #region Batch

        public static void StopFileProcess(this string fileName)
        {
            // A missing path kills nothing and raises no error.
            if (File.Exists(fileName))
            {
                StopFileProcess(new FileInfo(fileName));
            }
        }

        public static void StopFileProcess(this FileInfo fileInfo)
        {
            foreach (var item in Process.GetProcesses().Select(i => {
                try
                {
                    return new { FileName = i.MainModule.FileName, Process = i };
                }
                catch (Exception)
                {
                    // Reading MainModule can throw for protected or exited processes; returning
                    // null lets the Where filter drop them instead of aborting the whole scan.
                    return null;
                }
            }).Where(i => i != null && i.FileName == fileInfo.FullName).Select(i => i.Process).ToList())
            {
           
                // The match is a case-sensitive string comparison, so a path differing only in
                // letter case is not killed.
                item.Kill();
            }
        }

        #endregion Batch

    }
}
