// Part of the AssetsTools.NET stand-in (see AssetsTools.NET.csproj).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using K4os.Compression.LZ4;

namespace AssetsTools.NET
{
    /// <summary>
    /// A UnityFS bundle (archive format 6 to 8), held decompressed in memory. It is written back
    /// uncompressed, as one block, with each entry's own bytes or the new data it was given.
    /// </summary>
    public class AssetBundleFile
    {
        uint format;
        string playerVersion, engineVersion;
        byte[] data;

        public BlockAndDirInfo BlockAndDirInfo { get; } = new BlockAndDirInfo();

        /// <summary>
        /// This stub parses the bundle from a byte array held whole in memory, while
        /// AssetsTools.NET's AssetBundleFile is made empty and then filled by Read from a reader.
        /// </summary>
        internal AssetBundleFile(byte[] file)
        {
            var r = new ByteReader(file, 0, true);
            if (r.CString() != "UnityFS") throw new NotSupportedException("Not a UnityFS bundle.");
            format = r.U32();
            if (format < 6 || format > 8) throw new NotSupportedException("UnityFS format " + format + " is not supported (6 to 8 are).");
            playerVersion = r.CString();
            engineVersion = r.CString();
            r.I64();
            int infoSize = r.I32(), infoFullSize = r.I32();
            uint flags = r.U32();
            if (format >= 7) r.Align(16);

            bool infoAtEnd = (flags & 0x80) != 0;
            int infoPos = infoAtEnd ? file.Length - infoSize : r.Pos;
            var info = new ByteReader(Decompress(file, infoPos, infoSize, infoFullSize, flags), 16, true);
            int dataPos = infoAtEnd ? r.Pos : infoPos + infoSize;
            if ((flags & 0x200) != 0) dataPos = (dataPos + 15) & ~15;

            var blocks = new MemoryStream();
            for (int i = info.I32(); i > 0; i--)
            {
                int fullSize = info.I32(), size = info.I32();
                var block = Decompress(file, dataPos, size, fullSize, info.U16());
                blocks.Write(block, 0, block.Length);
                dataPos += size;
            }
            data = blocks.ToArray();

            for (int i = info.I32(); i > 0; i--)
                BlockAndDirInfo.DirectoryInfos.Add(new AssetBundleDirectoryInfo { Offset = info.I64(), DecompressedSize = info.I64(), Flags = info.U32(), Name = info.CString() });
        }

        static byte[] Decompress(byte[] source, int pos, int size, int fullSize, uint flags)
        {
            switch (flags & 0x3F)
            {
                case 0:
                    return new ByteReader(source, pos, true).Bytes(size);
                // LZMA blocks throw in this stub, while AssetsTools.NET decompresses them.
                case 1:
                    throw new NotSupportedException("LZMA-compressed bundles are not supported; only uncompressed, LZ4 and LZ4HC ones are.");
                case 2:
                case 3:
                    var target = new byte[fullSize];
                    if (LZ4Codec.Decode(source, pos, size, target, 0, fullSize) != fullSize)
                        throw new InvalidDataException("A bundle block is not valid LZ4 data.");
                    return target;
                default:
                    throw new NotSupportedException("Unknown bundle compression " + (flags & 0x3F) + ".");
            }
        }

        public List<string> GetAllFileNames() => BlockAndDirInfo.DirectoryInfos.Select(d => d.Name).ToList();

        internal byte[] GetFileData(int index)
        {
            var entry = BlockAndDirInfo.DirectoryInfos[index];
            if (entry.NewData != null) return entry.NewData.ToBytes();
            return new ByteReader(data, (int)entry.Offset, true).Bytes((int)entry.DecompressedSize);
        }

        /// <summary>Writes the whole bundle, uncompressed, starting at filePos of the writer.</summary>
        public void Write(AssetsFileWriter writer, long filePos)
        {
            var body = new MemoryStream();
            var info = new MemoryStream();
            info.Write(new byte[16], 0, 16);
            var entries = BlockAndDirInfo.DirectoryInfos;
            var contents = Enumerable.Range(0, entries.Count).Select(GetFileData).ToList();
            long total = contents.Sum(c => (long)c.Length);
            ByteReader.PutBigEndian(info, 1, 4);
            ByteReader.PutBigEndian(info, total, 4);
            ByteReader.PutBigEndian(info, total, 4);
            ByteReader.PutBigEndian(info, 0, 2);
            ByteReader.PutBigEndian(info, entries.Count, 4);
            for (int i = 0; i < entries.Count; i++)
            {
                ByteReader.PutBigEndian(info, body.Length, 8);
                ByteReader.PutBigEndian(info, contents[i].Length, 8);
                ByteReader.PutBigEndian(info, entries[i].Flags, 4);
                ByteReader.PutCString(info, entries[i].Name);
                body.Write(contents[i], 0, contents[i].Length);
            }

            var head = new MemoryStream();
            ByteReader.PutCString(head, "UnityFS");
            ByteReader.PutBigEndian(head, format, 4);
            ByteReader.PutCString(head, playerVersion);
            ByteReader.PutCString(head, engineVersion);
            long headSize = head.Length + 20;
            if (format >= 7) headSize = (headSize + 15) & ~15L;
            ByteReader.PutBigEndian(head, headSize + info.Length + body.Length, 8);
            ByteReader.PutBigEndian(head, info.Length, 4);
            ByteReader.PutBigEndian(head, info.Length, 4);
            ByteReader.PutBigEndian(head, 0x40, 4);
            head.SetLength(headSize);

            writer.BaseStream.Position = filePos;
            head.WriteTo(writer.BaseStream);
            info.WriteTo(writer.BaseStream);
            body.WriteTo(writer.BaseStream);
        }

        public void Close()
        {
            data = null;
        }
    }

    public class BlockAndDirInfo
    {
        public List<AssetBundleDirectoryInfo> DirectoryInfos { get; } = new List<AssetBundleDirectoryInfo>();
    }

    /// <summary>One entry of a bundle's directory: a slice of its decompressed data.</summary>
    public class AssetBundleDirectoryInfo
    {
        public long Offset;
        public long DecompressedSize;
        public uint Flags;
        public string Name;
        internal AssetsFile NewData;

        /// <summary>The bundle is written with this file, as it is then, in place of the entry's own bytes.</summary>
        public void SetNewData(AssetsFile file)
        {
            NewData = file;
        }
    }
}
