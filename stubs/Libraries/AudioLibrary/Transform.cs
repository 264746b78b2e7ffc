// Stand-in for the maker's MP3 encoder wrapper (not to be had): encodes through Debian's
// libmp3lame.so.0.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace AudioLibrary.Transform.mmedia
{
    /// <summary>
    /// PCM格式
    /// </summary>
    public class WaveFormat
    {
        public int nSamplesPerSec;
        public short wBitsPerSample;
        public short nChannels;

        public WaveFormat(int rate, int bits, int channels)
        {
            nSamplesPerSec = rate;
            wBitsPerSample = (short)bits;
            nChannels = (short)channels;
        }
    }
}

namespace AudioLibrary.Transform.Lame
{
    using AudioLibrary.Transform.mmedia;

    /// <summary>
    /// 编码配置
    /// </summary>
    public class BE_CONFIG
    {
        public WaveFormat Format;
        public uint MpeBitRate;

        public BE_CONFIG(WaveFormat format, uint MpeBitRate)
        {
            Format = format;
            this.MpeBitRate = MpeBitRate;
        }
    }

    internal static class LameEncoder
    {
        private const string Library = "libmp3lame.so.0";

        [DllImport(Library)] internal static extern IntPtr lame_init();
        [DllImport(Library)] internal static extern int lame_set_in_samplerate(IntPtr gfp, int rate);
        [DllImport(Library)] internal static extern int lame_set_num_channels(IntPtr gfp, int channels);
        [DllImport(Library)] internal static extern int lame_set_brate(IntPtr gfp, int kbps);
        [DllImport(Library)] internal static extern int lame_set_mode(IntPtr gfp, int mode);
        [DllImport(Library)] internal static extern int lame_init_params(IntPtr gfp);
        [DllImport(Library)] internal static extern int lame_encode_buffer(IntPtr gfp, short[] left, short[] right, int samples, byte[] mp3buf, int size);
        [DllImport(Library)] internal static extern int lame_encode_buffer_interleaved(IntPtr gfp, short[] pcm, int samples, byte[] mp3buf, int size);
        [DllImport(Library)] internal static extern int lame_encode_flush(IntPtr gfp, byte[] mp3buf, int size);
        [DllImport(Library)] internal static extern int lame_close(IntPtr gfp);
    }
}

namespace AudioLibrary.Transform.mp3
{
    using AudioLibrary.Transform.Lame;
    using AudioLibrary.Transform.mmedia;

    /// <summary>
    /// 把16位PCM编码为MP3写入流
    /// </summary>
    public class Mp3Writer : BinaryWriter
    {
        private const int MONO = 3;
        private readonly IntPtr lame;
        private readonly int channels;
        private byte[] compressData = new byte[0];
        private bool closed;

        public Mp3Writer(Stream output, WaveFormat inputDataFormat, BE_CONFIG mp3Config)
            : base(output)
        {
            channels = inputDataFormat.nChannels;
            lame = LameEncoder.lame_init();
            LameEncoder.lame_set_in_samplerate(lame, inputDataFormat.nSamplesPerSec);
            LameEncoder.lame_set_num_channels(lame, channels);
            LameEncoder.lame_set_brate(lame, (int)mp3Config.MpeBitRate);
            if (channels == 1)
            {
                LameEncoder.lame_set_mode(lame, MONO);
            }
            if (LameEncoder.lame_init_params(lame) < 0)
            {
                throw new IOException("MP3编码器初始化失败");
            }
        }

        /// <summary>
        /// 编码一段PCM并写出
        /// </summary>
        public override void Write(byte[] buffer, int index, int count)
        {
            short[] pcm = new short[count / 2];
            Buffer.BlockCopy(buffer, index, pcm, 0, pcm.Length * 2);
            int samples = pcm.Length / channels;
            byte[] mp3 = new byte[samples * 5 / 4 + 7200];
            int size = channels == 1
                ? LameEncoder.lame_encode_buffer(lame, pcm, pcm, samples, mp3, mp3.Length)
                : LameEncoder.lame_encode_buffer_interleaved(lame, pcm, samples, mp3, mp3.Length);
            writeCompressed(mp3, size);
        }

        /// <summary>
        /// 最近一次Write得到的MP3数据
        /// </summary>
        public byte[] GetCompressData()
        {
            return compressData;
        }

        private void writeCompressed(byte[] mp3, int size)
        {
            if (size < 0)
            {
                throw new IOException("MP3编码失败：" + size);
            }
            compressData = new byte[size];
            Array.Copy(mp3, compressData, size);
            OutStream.Write(mp3, 0, size);
        }

        protected override void Dispose(bool disposing)
        {
            if (!closed)
            {
                closed = true;
                byte[] mp3 = new byte[7200];
                writeCompressed(mp3, LameEncoder.lame_encode_flush(lame, mp3, mp3.Length));
                LameEncoder.lame_close(lame);
            }
            base.Dispose(disposing);
        }
    }
}
