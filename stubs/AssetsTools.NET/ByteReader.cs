// Part of the AssetsTools.NET stand-in (see AssetsTools.NET.csproj).
using System;
using System.IO;
using System.Text;

namespace AssetsTools.NET
{
    /// <summary>Reads numbers and strings from a byte array at a moving position, big- or little-endian.</summary>
    class ByteReader
    {
        public readonly byte[] Data;
        public int Pos;
        public bool BigEndian;

        public ByteReader(byte[] data, int pos, bool bigEndian)
        {
            Data = data;
            Pos = pos;
            BigEndian = bigEndian;
        }

        public byte[] Bytes(int count)
        {
            var bytes = new byte[count];
            Buffer.BlockCopy(Data, Pos, bytes, 0, count);
            Pos += count;
            return bytes;
        }

        byte[] Number(int size)
        {
            var bytes = Bytes(size);
            if (BigEndian) Array.Reverse(bytes);
            return bytes;
        }

        public byte U8() => Data[Pos++];
        public ushort U16() => BitConverter.ToUInt16(Number(2), 0);
        public int I32() => BitConverter.ToInt32(Number(4), 0);
        public uint U32() => BitConverter.ToUInt32(Number(4), 0);
        public long I64() => BitConverter.ToInt64(Number(8), 0);

        public string CString()
        {
            int end = Array.IndexOf(Data, (byte)0, Pos);
            if (end < 0) throw new InvalidDataException("Unterminated string at " + Pos + ".");
            string text = Encoding.UTF8.GetString(Data, Pos, end - Pos);
            Pos = end + 1;
            return text;
        }

        /// <summary>Skips to the next multiple of n, counted from origin.</summary>
        public void Align(int n, int origin = 0)
        {
            Pos += (n - (Pos - origin) % n) % n;
        }

        public static void PutBigEndian(Stream stream, long value, int size)
        {
            for (int i = size - 1; i >= 0; i--)
                stream.WriteByte((byte)(value >> (8 * i)));
        }

        public static void PutCString(Stream stream, string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text + "\0");
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
