/*
 * Appends timestamped log lines to a per-module, per-day file; a shared lock makes concurrent
 * callers in the process write one at a time.
 */
using System;
using System.IO;
using System.Web;

namespace FT
{
    public static class LogWriter
    {
        /// <summary>
        /// One lock for all modules, so writes to different files also wait on each other.
        /// </summary>
        static readonly object objLock = new object();

        //One line a call, in App_Data/Logs/<module>_yyyyMMdd.log
        public static void WriteLog(string strPage, string strMethod, string strMessage, string strModule)
        {
            // Taken once, so the file's date and the line's time always agree, even at midnight.
            DateTime dtNow = DateTime.Now;
            string strDir = Path.Combine(HttpRuntime.AppDomainAppPath, "App_Data", "Logs");
            lock (objLock)
            {
                // Does nothing when the folder exists, so it is safe on every call.
                Directory.CreateDirectory(strDir);
                File.AppendAllText(Path.Combine(strDir, strModule + dtNow.ToString("_yyyyMMdd") + ".log"),
                    dtNow.ToString("HH:mm:ss.fff | ") + strPage + " | " + strMethod + " | " + strMessage + "\n");
            }
        }
    }
}
