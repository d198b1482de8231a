using System;
using System.IO;

namespace Utility
{
    /// <summary>
    /// Appends one line per call to a plain text log. A log that cannot be written is ignored, so
    /// logging never raises an error of its own.
    /// </summary>
    public static class ErrorLog
    {
        public static void WriteToFile(string FileName, string Source, string Message)
        {
            WriteToFile(FileName, Source, Message, "");
        }

        public static void WriteToFile(string FileName, string Source, string Message, string StackTrace)
        {
            try
            {
                File.AppendAllText(FileName, DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " | " + Source + " | " + Message
                    + (string.IsNullOrEmpty(StackTrace) ? "" : Environment.NewLine + StackTrace) + Environment.NewLine);
            }
            catch (Exception)
            {
            }
        }
    }
}
