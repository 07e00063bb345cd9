using System;
using System.IO;

namespace Final_DMM
{
    /// <summary>
    /// Appends timestamped lines to %APPDATA%\DMM\Log.txt. It is called inside catch blocks and
    /// from timer and serial threads, so it never throws.
    /// </summary>
    public static class ExceptionClass
    {
        private static readonly object lock_log = new object();

        public static void LogException(Exception ex, string context)
        {
            Write(context + ": " + ex.Message + Environment.NewLine + ex.StackTrace);
        }

        public static void LogInformation(string message)
        {
            Write(message);
        }

        private static void Write(string text)
        {
            try
            {
                string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\DMM\\";
                lock (lock_log)
                {
                    Directory.CreateDirectory(folder);
                    File.AppendAllText(folder + "Log.txt", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + text + Environment.NewLine);
                }
            }
            catch (Exception) { }
        }
    }
}
