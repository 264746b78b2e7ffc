// Stand-in for the maker's CommonPackage library (not to be had): the socket log that
// Program.Main points at a file, written from its callers.
using System;
using System.IO;
using System.Text;

namespace CommonPackage.LogUtils
{
    /// <summary>
    /// 日志
    /// </summary>
    public static class Log
    {
        /// <summary>
        /// 日志文件路径
        /// </summary>
        public static string path;

        private static readonly object locker = new object();

        /// <summary>
        /// 写入一行日志；未设置路径时不写
        /// </summary>
        public static void Write(string message)
        {
            if (string.IsNullOrEmpty(path))
            {
                return;
            }
            lock (locker)
            {
                try
                {
                    File.AppendAllText(path, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine, Encoding.UTF8);
                }
                catch (IOException) { }
            }
        }
    }
}
