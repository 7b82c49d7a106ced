/*
 * Builds a throwaway game and reads text back from it. Make runs stubs/make_game.py with python3
 * into a new temp folder, found from the repository root. Text reads m_Name and m_Script from an
 * installed bundle, and DatText reads the same two strings from the embedded .dat an entry
 * installs, so tests can compare the two.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using AssetsTools.NET.Extra;

namespace DaldaDor.Tests
{
    /// <summary>A fresh stand-in game (stubs/make_game.py) in a temp folder, and reading its bundles back.</summary>
    static class Game
    {
        public static readonly string RepoRoot = FindRepoRoot();

        static string FindRepoRoot()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "stubs"))) dir = dir.Parent;
            return dir.FullName;
        }

        public static string Make()
        {
            // The GUID in N form is 32 hex digits without hyphens, so every call builds into a
            // folder of its own.
            string folder = Path.Combine(Path.GetTempPath(), "daldador-game-" + Guid.NewGuid().ToString("N"));
            var python = Process.Start(new ProcessStartInfo("/usr/bin/python3", "\"" + Path.Combine(RepoRoot, "stubs", "make_game.py") + "\" \"" + folder + "\"") { UseShellExecute = false });
            python.WaitForExit();
            if (python.ExitCode != 0) throw new Exception("make_game.py failed");
            return folder;
        }

        public static string Bundles(string game) => Path.Combine(game, "DaveTheDiver_Data", "StreamingAssets", "aa", "StandaloneWindows64");

        /// <summary>m_Name and m_Script of the TextAsset at pathId in the bundle's first file.</summary>
        public static string[] Text(string bundlePath, long pathId)
        {
            var am = new AssetsManager();
            try
            {
                var inst = am.LoadAssetsFileFromBundle(am.LoadBundleFile(bundlePath, true), 0, true);
                var field = am.GetBaseField(inst, inst.file.GetAssetInfo(pathId));
                return new[] { field["m_Name"].AsString, field["m_Script"].AsString };
            }
            finally
            {
                am.UnloadAll(true);
            }
        }

        /// <summary>
        /// A name ending in -42.dat gives 42 and one ending in --7.dat gives -7; a name that does
        /// not match leaves the group empty and long.Parse throws.
        /// </summary>
        public static long PathId(AssetReplaceInfo info) => long.Parse(Regex.Match(info.RawDatFile, @"-(-?\d+)\.dat$").Groups[1].Value);

        /// <summary>m_Name and m_Script of the embedded .dat that the entry installs.</summary>
        public static string[] DatText(AssetReplaceInfo info)
        {
            using (var stream = typeof(Form1).Assembly.GetManifestResourceStream("DaldaDor." + info.RawDatFile))
            using (var reader = new BinaryReader(stream))
            {
                // Each of the two strings is an Int32 length, UTF-8 bytes, then padding to a
                // 4-byte boundary: a 6-byte name takes 4 + 6 = 10 bytes plus 2, so the next starts
                // at 12.
                return Enumerable.Range(0, 2).Select(_ =>
                {
                    var text = Encoding.UTF8.GetString(reader.ReadBytes(reader.ReadInt32()));
                    while (stream.Position % 4 != 0) reader.ReadByte();
                    return text;
                }).ToArray();
            }
        }
    }
}
