/*
 * xUnit tests that run Form1's install against throwaway games. Install types a folder into
 * dosyakonumu, clicks a store button and waits until progressBar1 hides again, returning the texts
 * of the message boxes it answered. The tests compare patched TextAssets with their embedded .dat
 * files, and check refused folders, renamed or wrong bundles, and how FindByNameScan picks an
 * asset.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AssetsTools.NET.Extra;
using Xunit;

namespace DaldaDor.Tests
{
    public class InstallTests
    {
        static readonly AssetReplaceInfo[] ReplaceList = Ui.Get<AssetReplaceInfo[]>(null, "ReplaceList");

        // Lines 5-7 are not links, so the install's end runs through without a browser.
        const string Links = "{root}0\n{root}1\n{root}2\n\n{root}4\nnot a link\nnot a link\nnot a link\n";

        /// <summary>Picks the folder, presses the store button and answers every message box.</summary>
        static List<string> Install(string folder, string button = "steamButton")
        {
            using (new LinkList(Links))
            using (var form = Ui.Start(out _))
            {
                var progress = Ui.Get<ProgressBar>(form, "progressBar1");
                return Ui.Answering(() =>
                {
                    Ui.Get<TextBox>(form, "dosyakonumu").Text = folder;
                    Ui.Get<Button>(form, button).PerformClick();
                    Ui.Pump(() => !progress.Visible);
                });
            }
        }

        [Theory]
        [InlineData("steamButton")]
        [InlineData("epicButton")]
        [InlineData("gamepassButton")]
        public void StoreButtonPatchesEveryListedAsset(string button)
        {
            string game = Game.Make();
            var messages = Install(game, button);

            Assert.Equal("Türkçe yama kuruldu!", messages.Last());
            Assert.Equal(2, messages.Count);
            // For every entry, the object at the path id in its .dat's name must hold that .dat's
            // m_Name and m_Script.
            foreach (var info in ReplaceList)
                Assert.Equal(Game.DatText(info), Game.Text(Path.Combine(Game.Bundles(game), info.Unity3DBundle), Game.PathId(info)));
            // Path id 1 of each patched bundle holds an object the patch does not list, which must
            // keep its text.
            foreach (var bundle in ReplaceList.Select(i => i.Unity3DBundle).Distinct())
                Assert.Equal(new[] { "OtherText", "Text the patch does not list." }, Game.Text(Path.Combine(Game.Bundles(game), bundle), 1));
            using (var catalog = typeof(Form1).Assembly.GetManifestResourceStream("DaldaDor.catalog.json"))
                Assert.Equal(new StreamReader(catalog).ReadToEnd(), File.ReadAllText(Path.Combine(game, "DaveTheDiver_Data", "StreamingAssets", "aa", "catalog.json")));
        }

        [Fact]
        public void RefusesAFolderWithoutTheGame()
        {
            string small = Game.Make();
            // An exe of 614399 bytes is refused with the text starting 1:, while a missing exe or
            // a missing folder gives 2:, each followed by the plain message.
            File.WriteAllBytes(Path.Combine(small, "DaveTheDiver.exe"), new byte[614399]);
            string noExe = Game.Make();
            File.Delete(Path.Combine(noExe, "DaveTheDiver.exe"));
            string missing = Path.Combine(small, "missing");

            Assert.Equal(new[] { "1: Oyun bulunamadı!", "Oyun bulunamadı!" }, Install(small));
            Assert.Equal(new[] { "2: Oyun bulunamadı!", "Oyun bulunamadı!" }, Install(noExe));
            Assert.Equal(new[] { "2: Oyun bulunamadı!", "Oyun bulunamadı!" }, Install(missing));
            foreach (var game in new[] { small, noExe })
                Assert.False(File.Exists(Path.Combine(game, "DaveTheDiver_Data", "StreamingAssets", "aa", "catalog.json")));
        }

        [Fact]
        public void FindsABundleByPrefixAndSkipsOneWithoutItsFile()
        {
            var first = ReplaceList.First();
            var last = ReplaceList.Last();

            string renamed = Game.Make();
            string bundle = Path.Combine(Game.Bundles(renamed), first.Unity3DBundle);
            // The first entry's bundle gets a .1 suffix, and the install still finds and patches
            // it, so bundle lookup goes by name prefix.
            File.Move(bundle, bundle + ".1");
            Assert.Equal("Türkçe yama kuruldu!", Install(renamed).Last());
            Assert.Equal(Game.DatText(first), Game.Text(bundle + ".1", Game.PathId(first)));

            string wrongFile = Game.Make();
            // Overwriting the first entry's bundle with the last entry's leaves the first entry's
            // assets file absent: the install reports that and goes on. This needs the two entries
            // to name different bundles and files.
            File.Copy(Path.Combine(Game.Bundles(wrongFile), last.Unity3DBundle), Path.Combine(Game.Bundles(wrongFile), first.Unity3DBundle), true);
            var messages = Install(wrongFile);
            Assert.Contains($"Bundle içinde '{first.ResourcesFile}' bulunamadı (Bundle: {first.Unity3DBundle}).", messages);
            Assert.Equal("Türkçe yama kuruldu!", messages.Last());
            Assert.Equal(Game.DatText(last), Game.Text(Path.Combine(Game.Bundles(wrongFile), last.Unity3DBundle), Game.PathId(last)));

            string noBundle = Game.Make();
            File.Delete(Path.Combine(Game.Bundles(noBundle), first.Unity3DBundle));
            Assert.Equal($".bundle bulunamadı => {first.Unity3DBundle}", Install(noBundle).Last());
        }

        [Fact]
        public void FindByNameScanGoesByPathIdOrByName()
        {
            var ui = ReplaceList.First(i => i.AssetName == "UIText");
            var am = new AssetsManager();
            var inst = am.LoadAssetsFileFromBundle(am.LoadBundleFile(Path.Combine(Game.Bundles(Game.Make()), ui.Unity3DBundle), true), 0, true);
            string NameOf(string[] names, string pathId, string name)
            {
                // FindByNameScan is called by name with the manager, the loaded file, a list of
                // names, a path id as text and a name; null means nothing was found.
                var info = Ui.Call(null, "FindByNameScan", am, inst, names, pathId, name);
                return info == null ? null : am.GetBaseField(inst, (AssetsTools.NET.AssetFileInfo)info)["m_Name"].AsString;
            }

            string id = Game.PathId(ui).ToString();
            // A path id that parses and exists wins whatever the name is, while one that parses
            // but is absent gives null even when the names would match.
            Assert.Equal("UIText", NameOf(new string[0], id, "UIText"));
            Assert.Equal("UIText", NameOf(new string[0], id, "SomethingElse"));
            Assert.Null(NameOf(new[] { "UIText" }, "12345", "UIText"));

            // With an empty or non-numeric path id the names list decides: a bare name, a path
            // with / or \ and an .asset ending all reach UIText, while an unknown name or an empty
            // list gives null.
            Assert.Equal("UIText", NameOf(new[] { "UIText" }, "", "UIText"));
            Assert.Equal("UIText", NameOf(new[] { "Assets/Resources/UIText" }, "", ""));
            Assert.Equal("UIText", NameOf(new[] { "Assets\\Resources\\UIText.asset" }, "", ""));
            Assert.Equal("UIText", NameOf(new[] { "UIText.asset" }, "not a number", ""));
            Assert.Null(NameOf(new[] { "NoSuchText" }, "", ""));
            Assert.Null(NameOf(new string[0], "", ""));
            am.UnloadAll(true);
        }
    }
}
