/*
 * Appends one line per message to a text file, with a single static lock so that concurrent
 * callers never interleave their writes. Every overload and extension method ends in
 * Write(message, status), which opens the file in append mode on each call and closes it before
 * returning. The target is LogPath when it is set; otherwise it is a fixed relative name resolved
 * against the current directory. ProcessId is shared static state that callers set beforehand;
 * until then it is 0.
 */
using System;
using System.IO;

namespace InstInterface
{
    public static class Logger
    {
        private static string _logFileName = "License_Helper_Log.txt";
        private static object _lock = new object();

        public static int ProcessId { get; set; }

        public static string LogPath { get; set; }

        public static void Write(string message)
        {
            Write(message, MessageStatus.None);
        }

        public static void Write(string message, MessageStatus status)
        {
            lock (_lock)
            {
                // Both null and empty LogPath fall back to the default file name.
                string logFile = string.IsNullOrEmpty(LogPath) ? _logFileName : LogPath;

                try
                {
                    using (StreamWriter file = new StreamWriter(logFile, true))
                    {
                        // The time format follows the current culture; the line then reads time,
                        // process id, the level tag and the message.
                        string logLine = DateTime.Now.ToLongTimeString() + " " + ProcessId.ToString() + " ";

                        switch (status)
                        {
                            case MessageStatus.Debug:
                                logLine += "Debug: ";
                                break;
                            case MessageStatus.Warning:
                                logLine += "Warning: ";
                                break;
                            case MessageStatus.Error:
                                logLine += "Error: ";
                                break;
                            // MessageStatus.None and any value outside the enum are both tagged
                            // Info.
                            default:
                                logLine += "Info: ";
                                break;
                        }
                        // Stripping CR and LF keeps each message on one line. A null message
                        // throws here and the empty catch discards it, so nothing is written.
                        logLine += " " + message.Replace("\n", "").Replace("\r", "");
                        file.WriteLine(logLine);
                    }
                }
                catch
                { }
            }
        }

        public static void WriteW(string message)
        {
            Write(message, MessageStatus.Warning);
        }

        public static void WriteE(string message)
        {
            Write(message, MessageStatus.Error);
        }

        public static void ToLog(this string message)
        {
            Write(message);
        }

        public static void ToLog(this string message, MessageStatus status)
        {
            Write(message, status);
        }

        public enum MessageStatus
        {
            None = 0,
            Debug = 1,
            Warning = 2,
            Error = 3
        }
    }
}
