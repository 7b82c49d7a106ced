// Part of the AssetsTools.NET stand-in (see AssetsTools.NET.csproj).
using System.Collections.Generic;
using System.IO;

namespace AssetsTools.NET.Extra
{
    public enum AssetClassID
    {
        Texture2D = 28,
        TextAsset = 49,
        MonoBehaviour = 114,
        Font = 128,
    }

    public class BundleFileInstance
    {
        public AssetBundleFile file;
    }

    public class AssetsFileInstance
    {
        public AssetsFile file;
    }

    /// <summary>
    /// Loads bundles and serialized files whole into memory, so no file stays open. Field layouts
    /// come from the type trees the files carry: the class package and database are only kept.
    /// </summary>
    public class AssetsManager
    {
        readonly List<BundleFileInstance> bundles = new List<BundleFileInstance>();
        readonly List<AssetsFileInstance> files = new List<AssetsFileInstance>();

        public byte[] ClassPackage { get; private set; }
        public string ClassDatabaseVersion { get; private set; }

        public void LoadClassPackage(Stream stream)
        {
            var bytes = new MemoryStream();
            stream.CopyTo(bytes);
            ClassPackage = bytes.ToArray();
        }

        public void LoadClassDatabaseFromPackage(string version)
        {
            ClassDatabaseVersion = version;
        }

        /// <summary>The bundle is always read unpacked; unpackIfPacked is accepted as given.</summary>
        public BundleFileInstance LoadBundleFile(string path, bool unpackIfPacked)
        {
            var inst = new BundleFileInstance { file = new AssetBundleFile(File.ReadAllBytes(path)) };
            bundles.Add(inst);
            return inst;
        }

        /// <summary>Dependencies are not loaded; loadDeps is accepted as given.</summary>
        public AssetsFileInstance LoadAssetsFileFromBundle(BundleFileInstance bundle, int index, bool loadDeps)
        {
            return Add(bundle.file.GetFileData(index));
        }

        public AssetsFileInstance LoadAssetsFile(string path, bool loadDeps)
        {
            return Add(File.ReadAllBytes(path));
        }

        AssetsFileInstance Add(byte[] data)
        {
            var inst = new AssetsFileInstance { file = new AssetsFile(data) };
            files.Add(inst);
            return inst;
        }

        public AssetTypeValueField GetBaseField(AssetsFileInstance inst, AssetFileInfo info)
        {
            return inst.file.ReadBaseField(info);
        }

        public void UnloadAll(bool unloadClassData)
        {
            foreach (var inst in files) inst.file.Close();
            foreach (var inst in bundles) inst.file.Close();
            files.Clear();
            bundles.Clear();
            if (unloadClassData)
            {
                ClassPackage = null;
                ClassDatabaseVersion = null;
            }
        }
    }
}
