// Stand-in for the maker's QuestionData library (not to be had): the two helpers the client
// calls, written from their callers.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace QuestionData.Common
{
    /// <summary>
    /// 字符串工具
    /// </summary>
    public static class StringUtil
    {
        /// <summary>
        /// 生成调用受保护服务的密钥：客户端标识与当天(UTC)日期的MD5
        /// </summary>
        public static string AutoEncrypt()
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes("MockExamClient" + DateTime.UtcNow.ToString("yyyyMMdd")));
                StringBuilder key = new StringBuilder();
                foreach (byte b in hash)
                {
                    key.Append(b.ToString("X2"));
                }
                return key.ToString();
            }
        }
    }

    /// <summary>
    /// 文件工具
    /// </summary>
    public static class FileUtil
    {
        /// <summary>
        /// 把异常追加写入日志文件
        /// </summary>
        public static void WriteLog(string logFileName, string methodName, Exception ex)
        {
            try
            {
                File.AppendAllText(logFileName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + methodName + Environment.NewLine
                    + (ex == null ? "" : ex.ToString()) + Environment.NewLine, Encoding.UTF8);
            }
            catch (IOException) { }
        }
    }
}
