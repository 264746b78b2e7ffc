/*
 * Sends recording files to the scoring server over a single file-mode socket connection, tagging
 * each file with the system code and the student's account name. Every exception, including a
 * failed connect, lands in one catch and is logged, and the connection is closed on every path.
 */
using System;
using System.Collections.Generic;
using SocketPackage;
using SocketPackage.Enum;

namespace MockExamClient.Modules.Common
{
    /// <summary>
    /// 把录音上传到评分服务器(文件模式)，评分结果由UploadWaiting取回
    /// </summary>
    public static class RecordingUpload
    {
        /// <summary>
        /// 上传录音文件；失败只记入日志，评分等待界面随后会报告未评分
        /// </summary>
        public static void Upload(IEnumerable<string> recordingFilePaths)
        {
            SocketClient fileClient = new SocketClient(CommonService.FileUploadIp, CommonService.FileUploadPort, StatusEnum.FILE);
            try
            {
                fileClient.Connect();
                // A missing Client after Connect is turned into an exception so it takes the same
                // logging path as other failures.
                if (fileClient.Client == null)
                {
                    throw new System.IO.IOException("无法连接评分服务器");
                }
                string extraMessage = CommonService.SystemCode + "_" + CommonService.Student.Accountname;
                // An exception on one file ends the loop, so the later files are not sent.
                foreach (string recordingFilePath in recordingFilePaths)
                {
                    fileClient.SendFile(recordingFilePath, extraMessage);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.LogInfo("上传录音失败", ex);
            }
            finally
            {
                fileClient.Close();
            }
        }
    }
}
