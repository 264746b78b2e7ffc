// Stand-in for the maker's MP3 encoder wrapper (not to be had).
using System;
using System.IO;

namespace AudioLibrary.Transform.mmedia
{
    public class WaveFormat
    {
        public WaveFormat(int rate, int bits, int channels) { throw new NotImplementedException("mmedia.WaveFormat not written yet"); }
    }
}

namespace AudioLibrary.Transform.Lame
{
    using AudioLibrary.Transform.mmedia;

    public class BE_CONFIG
    {
        public BE_CONFIG(WaveFormat format, uint MpeBitRate) { throw new NotImplementedException("BE_CONFIG not written yet"); }
    }
}

namespace AudioLibrary.Transform.mp3
{
    using AudioLibrary.Transform.Lame;
    using AudioLibrary.Transform.mmedia;

    public class Mp3Writer : BinaryWriter
    {
        public Mp3Writer(Stream output, WaveFormat inputDataFormat, BE_CONFIG mp3Config) { throw new NotImplementedException("Mp3Writer not written yet"); }
        public byte[] GetCompressData() { throw new NotImplementedException("Mp3Writer not written yet"); }
    }
}
