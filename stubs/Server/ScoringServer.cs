// Stand-in for the speech-scoring server on 127.0.0.1:10001. It keeps uploaded recordings and
// scores each from its own audio: length and loudness, no speech recognition. Framing as in
// stubs/Libraries/SocketPackage: a 4-byte big-endian length, then UTF-8 text head#|#body.
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using NAudio.Wave;

namespace MockExamServer
{
    public class ScoringServer : BackgroundService
    {
        public const string Split = "#|#";
        private const char Star = '★';

        /// <summary>One uploaded recording: null Line while it is being scored.</summary>
        private class Recording
        {
            public string Account;
            public string Name;
            public volatile string Line;
        }

        private readonly ConcurrentDictionary<string, Recording> recordings = new ConcurrentDictionary<string, Recording>();
        private readonly string storage = Path.Combine(Path.GetTempPath(), "mockexam-recordings");
        private readonly int port;

        public ScoringServer(IConfiguration configuration)
        {
            port = configuration.GetValue("ScoringPort", 10001);
        }

        protected override async Task ExecuteAsync(CancellationToken stoppingToken)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            using (stoppingToken.Register(listener.Stop))
            {
                while (!stoppingToken.IsCancellationRequested)
                {
                    TcpClient client;
                    try { client = await listener.AcceptTcpClientAsync(stoppingToken); }
                    catch (Exception) { break; }
                    _ = Task.Run(() => Serve(client));
                }
            }
        }

        private async Task Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    byte[] frame;
                    while ((frame = await ReadFrame(stream)) != null)
                    {
                        string text = Encoding.UTF8.GetString(frame);
                        int split = text.IndexOf(Split, StringComparison.Ordinal);
                        string head = split < 0 ? text : text.Substring(0, split);
                        string body = split < 0 ? "" : text.Substring(split + Split.Length);
                        string reply = await Handle(head, body, stream);
                        if (reply != null)
                        {
                            await WriteFrame(stream, Encoding.UTF8.GetBytes(reply));
                        }
                    }
                }
                catch (IOException) { }
            }
        }

        private async Task<string> Handle(string head, string body, NetworkStream stream)
        {
            string[] parts = body.Split(Star);
            switch (head)
            {
                case "^UploadAudio":
                    byte[] data = await ReadFrame(stream) ?? new byte[0];
                    Recording recording = new Recording { Name = parts[0], Account = parts.Length > 1 ? parts[1] : "" };
                    recordings[recording.Account + "/" + recording.Name] = recording;
                    string folder = Path.Combine(storage, recording.Account);
                    Directory.CreateDirectory(folder);
                    string path = Path.Combine(folder, recording.Name);
                    await File.WriteAllBytesAsync(path, data);
                    _ = Task.Run(() => recording.Line = Score(path, folder));
                    return "^ReturnUploadAudio" + Split + recording.Name;
                case "^CheckCompleteAudio":
                    string account = parts.Length > 1 ? parts[1] : "";
                    IEnumerable<string> scoring = parts[0].Split('&').Where(name =>
                        recordings.TryGetValue(account + "/" + name, out Recording r) && r.Line == null);
                    return "^ReturnNotCompleteAudio" + Split + string.Join("&", scoring);
                case "^GetScore":
                    StringBuilder lines = new StringBuilder();
                    foreach (Recording r in recordings.Values.Where(r => r.Account == body && r.Line != null))
                    {
                        lines.Append(r.Line).Append("\r\n");
                    }
                    return "^ReturnScore" + Split + lines;
                default:
                    return null;
            }
        }

        /// <summary>
        /// The score line of ScoreResultItem.LoadContent: name|path|error|total|integrity|
        /// pronunciation|fluency|confidence|recognition|details. Integrity grows with the voiced
        /// time (full at 2 s), pronunciation with the loudness of the voiced frames, fluency with
        /// the share of voiced frames between the first and the last one.
        /// </summary>
        public static string Score(string path, string savePath)
        {
            string name = Path.GetFileName(path);
            List<float> levels;
            try
            {
                levels = FrameLevels(path);
            }
            catch (Exception ex)
            {
                return string.Join("|", name, savePath, "无法解码录音：" + ex.Message, "", "", "", "", "", "", "");
            }
            const float voice = 0.02f;
            List<int> voiced = Enumerable.Range(0, levels.Count).Where(i => levels[i] >= voice).ToList();
            float integrity = 0, pronunciation = 0, fluency = 0;
            if (voiced.Count > 0)
            {
                integrity = Math.Min(100f, voiced.Count * 0.05f / 2f * 100f);
                double db = 20 * Math.Log10(voiced.Average(i => levels[i]));
                pronunciation = (float)Math.Clamp(40 + (db + 34) * 2.5, 40, 100);
                fluency = 100f * voiced.Count / (voiced[voiced.Count - 1] - voiced[0] + 1);
            }
            float total = 0.4f * pronunciation + 0.3f * integrity + 0.3f * fluency;
            return string.Join("|", name, savePath, "", Text(total), Text(integrity), Text(pronunciation), Text(fluency), "", "", "");
        }

        private static string Text(float value)
        {
            return Math.Round(value, 1).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>RMS level (0..1) of each 50 ms frame of a .wav or .mp3 file.</summary>
        private static List<float> FrameLevels(string path)
        {
            if (path.EndsWith(".mp3", StringComparison.OrdinalIgnoreCase))
            {
                using NLayer.MpegFile mpeg = new NLayer.MpegFile(path);
                return FrameLevels(mpeg.ReadSamples, mpeg.SampleRate * mpeg.Channels);
            }
            using WaveFileReader reader = new WaveFileReader(path);
            ISampleProvider samples = reader.ToSampleProvider();
            return FrameLevels(samples.Read, samples.WaveFormat.SampleRate * samples.WaveFormat.Channels);
        }

        private static List<float> FrameLevels(Func<float[], int, int, int> read, int samplesPerSecond)
        {
            int frame = samplesPerSecond / 20;
            float[] buffer = new float[frame];
            List<float> levels = new List<float>();
            int count;
            while ((count = read(buffer, 0, frame)) > 0)
            {
                double sum = 0;
                for (int i = 0; i < count; i++)
                {
                    sum += buffer[i] * buffer[i];
                }
                levels.Add((float)Math.Sqrt(sum / count));
            }
            return levels;
        }

        private static async Task<byte[]> ReadFrame(Stream stream)
        {
            byte[] length = new byte[4];
            if (!await ReadExactly(stream, length))
            {
                return null;
            }
            byte[] data = new byte[BinaryPrimitives.ReadInt32BigEndian(length)];
            return await ReadExactly(stream, data) ? data : null;
        }

        private static async Task<bool> ReadExactly(Stream stream, byte[] buffer)
        {
            try
            {
                await stream.ReadExactlyAsync(buffer);
                return true;
            }
            catch (EndOfStreamException)
            {
                return false;
            }
        }

        private static async Task WriteFrame(Stream stream, byte[] data)
        {
            byte[] length = new byte[4];
            BinaryPrimitives.WriteInt32BigEndian(length, data.Length);
            await stream.WriteAsync(length);
            await stream.WriteAsync(data);
        }
    }
}
