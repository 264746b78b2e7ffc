/*
 * Appends diagnostic text to per-day log files under the user's local application data folder. The
 * static constructor builds the folder path once and creates the folder, so both writers can rely
 * on it existing. One writer records an exception's message, source, stack trace and target site
 * after a timestamp and description; the other writes one timestamped line. Each call opens,
 * appends to and closes its file, so no stream stays open between calls.
 */
using System;
using System.Text;
using System.IO;
using System.Globalization;

namespace MockExamClient.Modules.Common
{
    public static class ErrorLog
    {
        /// <summary>
        /// Public and writable; both writers read it on every call, so changing it redirects later
        /// entries.
        /// </summary>
        public static string LogPath = string.Empty;
        static ErrorLog()
        {
            LogPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)
                + @"\MockExamClient\log";
            if (!Directory.Exists(LogPath))
            {
                Directory.CreateDirectory(LogPath);
            }
        }
        public static void LogInfo(string info, Exception ex)
        {
            // The local date in invariant yyyyMMdd form names the file, so entries roll over to a
            // new file each calendar day.
            string FileDate = DateTime.Now.ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo);
            string FilePath = LogPath + @"\error_" + FileDate + ".log";
            // Append mode creates the file if it is absent and otherwise writes after its existing
            // content.
            using (FileStream fs = new FileStream(FilePath,FileMode.Append,FileAccess.Write))
            {
                using (StreamWriter sw = new StreamWriter(fs, Encoding.Default)) 
                {
                    //产生info   
                    string dt = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", DateTimeFormatInfo.InvariantInfo);

                    //写入info   
                    sw.WriteLine("操作时间：" + dt);
                    sw.WriteLine("操作内容：" + info);
                    sw.WriteLine("===========================================================================");
                    sw.WriteLine("message->" + Environment.NewLine + ex.Message);
                    sw.WriteLine("-----------------------------------------------");
                    sw.WriteLine("Source->" + Environment.NewLine + ex.Source);
                    sw.WriteLine("-----------------------------------------------");
                    sw.WriteLine("StackTrace->" + Environment.NewLine + ex.StackTrace);
                    sw.WriteLine("-----------------------------------------------");
                    sw.WriteLine("TargetSite->" + Environment.NewLine + ex.TargetSite);   
                }
            }
        }
		
	   /// <summary>
	   /// The overload without an exception writes to info_ files rather than error_ files.
	   /// </summary>
	   public static void LogInfo(string operation)
        {
			//文件名
            string FileDate = DateTime.Now.ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo);
			//文件路径
            string FilePath = LogPath + @"\info_" + FileDate + ".log";
            using (FileStream fs = new FileStream(FilePath, FileMode.Append, FileAccess.Write))
            {
                using (StreamWriter writer = new StreamWriter(fs, Encoding.Default))
                {
					//写入的时间2013-11-04 11:30:12
                    string str = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", DateTimeFormatInfo.InvariantInfo);
                    // Each call adds exactly one line: the timestamp, an arrow, then the given
                    // text.
                    writer.WriteLine(str + " → " + operation);
                }
            }
        }
    }
}
