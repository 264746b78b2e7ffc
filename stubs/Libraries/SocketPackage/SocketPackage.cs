// Stand-in for the maker's SocketPackage library (not to be had): the TCP client of the scoring
// server, written from its callers. Wire format, shared with stubs/Server: every package is a
// 4-byte big-endian length and that many bytes of UTF-8 text, head + splitStr + body. In file
// mode the package ^UploadAudio (body: file name ★ SystemCode_Accountname) is followed by one
// more length-prefixed frame holding the file's bytes.
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using CommonPackage.LogUtils;
using SocketPackage.Delegate;
using SocketPackage.Enum;
using SocketPackage.Model;

namespace SocketPackage
{
    /// <summary>
    /// 协议解析
    /// </summary>
    public static class ProAnalysier
    {
        /// <summary>
        /// 组成协议文本：头 + 分隔符 + 内容
        /// </summary>
        public static string GetRaw(string head, string body, string splitStr)
        {
            return head + splitStr + body;
        }

        /// <summary>
        /// 拆开协议文本
        /// </summary>
        public static ProtocolServerPackage GetPackage(string raw, string splitStr)
        {
            int index = raw.IndexOf(splitStr, StringComparison.Ordinal);
            ProtocolServerPackage package = new ProtocolServerPackage();
            package.Head = index < 0 ? raw : raw.Substring(0, index);
            package.Body = index < 0 ? "" : raw.Substring(index + splitStr.Length);
            return package;
        }

        internal static void WriteFrame(Stream stream, byte[] data)
        {
            byte[] length = BitConverter.GetBytes(System.Net.IPAddress.HostToNetworkOrder(data.Length));
            stream.Write(length, 0, 4);
            stream.Write(data, 0, data.Length);
            stream.Flush();
        }

        internal static byte[] ReadFrame(Stream stream)
        {
            byte[] length = readExactly(stream, 4);
            if (length == null)
            {
                return null;
            }
            return readExactly(stream, System.Net.IPAddress.NetworkToHostOrder(BitConverter.ToInt32(length, 0)));
        }

        private static byte[] readExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            int offset = 0;
            while (offset < count)
            {
                int read = stream.Read(buffer, offset, count - offset);
                if (read <= 0)
                {
                    return null;
                }
                offset += read;
            }
            return buffer;
        }
    }

    /// <summary>
    /// 评分服务器客户端：消息模式收发协议包，文件模式上传录音
    /// </summary>
    public class SocketClient
    {
        public string splitStr = "#|#";

        public event SocketDelegate.TransferResult onTransferResult;
        public event SocketDelegate.ReceivedDelegate onReceived;

        private readonly string ip;
        private readonly int port;
        private readonly StatusEnum status;
        private NetworkStream stream;
        private readonly object sendLock = new object();

        public Socket Client { get; private set; }

        public SocketClient(string ip, int port, StatusEnum status)
        {
            this.ip = ip;
            this.port = port;
            this.status = status;
        }

        /// <summary>
        /// 连接服务器；消息模式下随后一直接收，直到连接关闭
        /// </summary>
        public void Connect()
        {
            TcpClient tcpClient = new TcpClient();
            try
            {
                tcpClient.Connect(ip, port);
                stream = tcpClient.GetStream();
                Client = tcpClient.Client;
            }
            catch (Exception ex)
            {
                Log.Write("连接失败 " + ip + ":" + port + " " + ex.Message);
                tcpClient.Close();
                raise(TransferResultEnum.CONNECTED_FAILURE, null);
                return;
            }
            raise(TransferResultEnum.CONNECTED_SUCCESS, null);
            if (status != StatusEnum.MESSAGE)
            {
                return;
            }
            try
            {
                byte[] frame;
                while ((frame = ProAnalysier.ReadFrame(stream)) != null)
                {
                    if (onReceived != null)
                    {
                        onReceived(ProAnalysier.GetPackage(Encoding.UTF8.GetString(frame), splitStr));
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write("接收中断 " + ex.Message);
            }
            Close();
            raise(TransferResultEnum.CONNECTED_CLOSED, null);
        }

        /// <summary>
        /// 发送一个协议包
        /// </summary>
        public void Send(string message)
        {
            lock (sendLock)
            {
                ProAnalysier.WriteFrame(stream, Encoding.UTF8.GetBytes(message));
            }
            raise(TransferResultEnum.SEND_MESSAGE_SUCCESS, null);
        }

        /// <summary>
        /// 文件模式：上传一个录音，服务器收妥后返回
        /// </summary>
        public void SendFile(string filePath, string extraMessage)
        {
            string fileName = Path.GetFileName(filePath);
            lock (sendLock)
            {
                ProAnalysier.WriteFrame(stream, Encoding.UTF8.GetBytes(ProAnalysier.GetRaw("^UploadAudio", fileName + "★" + extraMessage, splitStr)));
                ProAnalysier.WriteFrame(stream, File.ReadAllBytes(filePath));
                if (ProAnalysier.ReadFrame(stream) == null)
                {
                    throw new IOException("上传未确认：" + fileName);
                }
            }
            raise(TransferResultEnum.TRANSFER_FILE_ITEM_COMPLETE, fileName);
        }

        /// <summary>
        /// 关闭连接
        /// </summary>
        public void Close()
        {
            if (Client != null)
            {
                Client.Close();
                Client = null;
            }
        }

        private void raise(TransferResultEnum result, string recordingFileName)
        {
            if (onTransferResult != null)
            {
                onTransferResult(result, recordingFileName);
            }
        }
    }
}

namespace SocketPackage.Model
{
    /// <summary>
    /// 服务器返回的协议包
    /// </summary>
    public class ProtocolServerPackage
    {
        public string Head { get; set; }
        public string Body { get; set; }
    }
}

namespace SocketPackage.Enum
{
    /// <summary>
    /// 客户端模式
    /// </summary>
    public enum StatusEnum
    {
        MESSAGE,
        FILE
    }

    /// <summary>
    /// 传输结果
    /// </summary>
    public enum TransferResultEnum
    {
        CONNECTED_SUCCESS,
        CONNECTED_FAILURE,
        CONNECTED_CLOSED,
        SEND_MESSAGE_SUCCESS,
        TRANSFER_FILE_ITEM_COMPLETE,
        TRANSFER_FILE_COMPLETE
    }
}

namespace SocketPackage.Delegate
{
    using SocketPackage.Enum;
    using SocketPackage.Model;

    public class SocketDelegate
    {
        public delegate void TransferResult(TransferResultEnum transferResult, string recordingFileName);
        public delegate void ReceivedDelegate(ProtocolServerPackage package);
    }
}

namespace SocketPackage.ErrorLogRecord
{
    /// <summary>
    /// 命名空间标记
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}
