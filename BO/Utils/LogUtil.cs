using System;
using System.IO;

namespace BO.Utils
{
    public static class LogUtil
    {
        private static readonly object _lock = new object();

        /// <summary>
        /// Appends the message (or exception) to Error.log in the start folder.
        /// </summary>
        public static void Error(object message)
        {
            lock (_lock)
            {
                File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Error.log"), DateTime.Now + " " + message + Environment.NewLine);
            }
        }
    }
}
