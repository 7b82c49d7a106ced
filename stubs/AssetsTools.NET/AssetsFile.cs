// Part of the AssetsTools.NET stand-in (see AssetsTools.NET.csproj).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AssetsTools.NET.Extra;

namespace AssetsTools.NET
{
    /// <summary>
    /// A serialized file (format 19 to 22, little-endian, with type trees), held in memory. Only
    /// the object table is decoded for writing: the rest of the metadata is kept as it is.
    /// </summary>
    public class AssetsFile
    {
        byte[] data;
        readonly int format;
        readonly long dataOffset;
        readonly List<TypeTreeNode> types = new List<TypeTreeNode>();
        readonly List<AssetFileInfo> infos = new List<AssetFileInfo>();

        public AssetsFileMetadata Metadata { get; } = new AssetsFileMetadata();

        internal AssetsFile(byte[] file)
        {
            data = file;
            var r = new ByteReader(file, 4, true);
            r.U32();
            format = r.I32();
            dataOffset = r.U32();
            if (format < 19 || format > 22) throw new NotSupportedException("Serialized file format " + format + " is not supported (19 to 22 are).");
            if (r.U8() != 0) throw new NotSupportedException("Big-endian serialized files are not supported.");
            r.Pos += 3;
            if (format >= 22)
            {
                r.Pos += 12;
                dataOffset = r.I64();
                r.Pos += 8;
            }

            r.BigEndian = false;
            Metadata.UnityVersion = r.CString();
            r.Pos += 4;
            if (r.U8() == 0) throw new NotSupportedException("The serialized file has no type trees; this stand-in takes field layouts from them only.");
            for (int i = r.I32(); i > 0; i--)
            {
                int classId = r.I32();
                r.Pos += 3 + (classId == (int)AssetClassID.MonoBehaviour ? 32 : 16);
                types.Add(TypeTreeNode.ReadTree(r, classId));
                if (format >= 21)
                {
                    int dependencies = r.I32();
                    r.Pos += 4 * dependencies;
                }
            }
            for (int i = r.I32(); i > 0; i--)
            {
                r.Align(4);
                var info = new AssetFileInfo { PathId = r.I64(), EntryPos = r.Pos };
                info.ByteOffset = format >= 22 ? r.I64() : r.U32();
                info.ByteSize = r.U32();
                info.TypeIndex = r.I32();
                info.TypeId = types[info.TypeIndex].ClassId;
                infos.Add(info);
            }
        }

        public AssetFileInfo GetAssetInfo(long pathId) => infos.FirstOrDefault(i => i.PathId == pathId);

        public List<AssetFileInfo> GetAssetsOfType(AssetClassID type) => infos.Where(i => i.TypeId == (int)type).ToList();

        internal AssetTypeValueField ReadBaseField(AssetFileInfo info)
        {
            int start = (int)(dataOffset + info.ByteOffset);
            return types[info.TypeIndex].Read(new ByteReader(data, start, false), start);
        }

        /// <summary>
        /// The file with every object at a start aligned to 8, a replaced object taking its
        /// replacer's bytes, and the object table and file size brought up to date.
        /// </summary>
        internal byte[] ToBytes()
        {
            var file = new MemoryStream();
            file.Write(data, 0, (int)dataOffset);
            int offsetSize = format >= 22 ? 8 : 4;
            foreach (var info in infos)
            {
                while ((file.Length - dataOffset) % 8 != 0) file.WriteByte(0);
                var bytes = info.Replacer?.Buffer ?? new ByteReader(data, (int)(dataOffset + info.ByteOffset), false).Bytes((int)info.ByteSize);
                long start = file.Length - dataOffset;
                file.Write(bytes, 0, bytes.Length);
                PutLittleEndian(file, info.EntryPos, start, offsetSize);
                PutLittleEndian(file, info.EntryPos + offsetSize, bytes.Length, 4);
            }
            long end = file.Length;
            file.Position = format >= 22 ? 24 : 4;
            ByteReader.PutBigEndian(file, end, format >= 22 ? 8 : 4);
            return file.ToArray();
        }

        static void PutLittleEndian(MemoryStream file, int pos, long value, int size)
        {
            var buffer = file.GetBuffer();
            for (int i = 0; i < size; i++)
                buffer[pos + i] = (byte)(value >> (8 * i));
        }

        /// <summary>Writes the file starting at filePos of the writer.</summary>
        public void Write(AssetsFileWriter writer, long filePos)
        {
            var bytes = ToBytes();
            writer.BaseStream.Position = filePos;
            writer.BaseStream.Write(bytes, 0, bytes.Length);
        }

        public void Close()
        {
            data = null;
        }
    }

    public class AssetsFileMetadata
    {
        public string UnityVersion { get; set; }
    }

    /// <summary>One object of a serialized file, as its object table lists it.</summary>
    public class AssetFileInfo
    {
        internal long PathId, ByteOffset;
        internal uint ByteSize;
        internal int TypeIndex, TypeId, EntryPos;

        /// <summary>When set, the file is written with these bytes for the object.</summary>
        public ContentReplacerFromBuffer Replacer { get; set; }
    }

    public class ContentReplacerFromBuffer
    {
        internal readonly byte[] Buffer;

        public ContentReplacerFromBuffer(byte[] buffer)
        {
            Buffer = buffer;
        }
    }

    /// <summary>Writes a new file at the given path.</summary>
    public class AssetsFileWriter : BinaryWriter
    {
        public AssetsFileWriter(string path) : base(File.Create(path))
        {
        }
    }
}
