/*
 * Installs a translation patch into a Unity game folder that the user picks, from a borderless
 * window the user drags with the mouse. On load, GetLinks reads numbered lines of a remote text
 * file to get a sponsor image, and later the links opened by the logo clicks and after an install.
 * Each install button checks the game exe with oyunKontrol, copies an embedded catalog JSON with
 * CopyEmbeddedFiles, and then starts PatchAssets. PatchAssets indexes the data folder, loads each
 * bundle or loose assets file with AssetsTools.NET, swaps named assets for embedded .dat bytes,
 * writes the result to a temp file and copies it over the original. SetProgress moves a progress
 * bar that never goes back and pumps window messages between steps. The steps share fileIndex, the
 * static _nameCache and boyut, and the isInstalling flag that stops a second run from starting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.WindowsAPICodePack.Dialogs;
using System.Diagnostics;
using AssetsTools.NET;
using AssetsTools.NET.Extra;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using DaldaDor.Properties;

namespace DaldaDor
{
    /// <summary>
    /// Holds the window's controls and the whole install pipeline. The dosyakonumu text box is the
    /// only place the game folder is kept, and every step reads it again when it runs.
    /// </summary>
    public class Form1 : Form
    {
        /// <summary>
        /// Static, so it is shared by all instances and kept between runs. It starts true, so until
        /// a check fails on a missing folder or exe, CopyEmbeddedFiles shows the "1:" variant.
        /// </summary>
        private static bool boyut = true;
        /// <summary>
        /// Set by a left-button press on the form surface and cleared on release. While it is set,
        /// MouseMove moves the window.
        /// </summary>
        private bool isDragging = false;
        /// <summary>
        /// Turned on only after the catalog copy returns true, and turned off by the continuation
        /// on PatchAssets' task, whether that task completes or faults.
        /// </summary>
        private bool isInstalling = false;
        /// <summary>
        /// Where the button was pressed, in the form's client coordinates. MouseMove compares the
        /// current position against it.
        /// </summary>
        private Point startPoint;
        /// <summary>
        /// An environment variable replaces the default source when it is set. Callers read these
        /// zero-based lines from the file: 0 to 2 for the logo links, 3 for the sponsor image, 4
        /// for the sponsor click, and 5 to 7 after an install.
        /// </summary>
        string linkUrl = Environment.GetEnvironmentVariable("DALDADOR_LINKS_URL") ?? "https://raw.githubusercontent.com/ZendeDex/Links/refs/heads/main/links.txt";
        /// <summary>
        /// Pairs of (new name, name to match). CopyEmbeddedFiles compares Item2 with the cleaned
        /// resource name and, when both parts are non-empty, puts Item1 in its place in the output
        /// path.
        /// </summary>
        static List<(string, string)> outputRenames = new List<(string, string)>();
        /// <summary>
        /// A single client shared by every link lookup and the sponsor image download, so no call
        /// creates its own connection pool.
        /// </summary>
        private static readonly HttpClient _httpClient = new HttpClient();
        /// <summary>
        /// Dispose disposes this designer container, and only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        // oyunun oynatabilmesi için eklediğimiz dosyaların düzenlendiği yer.


        static readonly AssetReplaceInfo[] ReplaceList = new[]
{
    new AssetReplaceInfo
    {
        // Each entry names the asset to find by m_Name, the assets file inside the bundle, the
        // embedded .dat resource (read as "DaldaDor." plus this file name) and the bundle file.
        // PatchAssets groups entries by assets file and bundle. This table holds two distinct
        // pairs, so one run loads and rewrites two bundles: one for all the text entries and one
        // for the two Snowstorm entries.
        AssetName   = "AnniversaryText",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "AnniversaryText-CAB-24a2ed0d6854a19df0338fb894805b04--1017175627267693756.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "BalatroText",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "BalatroText-CAB-24a2ed0d6854a19df0338fb894805b04-6611809614822434699.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "CalendarText",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "CalendarText-CAB-24a2ed0d6854a19df0338fb894805b04--1365951198874789348.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "ContentsText",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "ContentsText-CAB-24a2ed0d6854a19df0338fb894805b04--4784648474938702900.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "CustomerText",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "CustomerText-CAB-24a2ed0d6854a19df0338fb894805b04-3284342030637482650.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "DialogText",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "DialogText-CAB-24a2ed0d6854a19df0338fb894805b04-8549416377125201083.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "DLC_GodzillaText",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "DLC_GodzillaText-CAB-24a2ed0d6854a19df0338fb894805b04-6340848552423313225.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "DLC_HawaiiText",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "DLC_HawaiiText-CAB-24a2ed0d6854a19df0338fb894805b04--2725079293140084880.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "DLC_JungleDialogText",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "DLC_JungleDialogText-CAB-24a2ed0d6854a19df0338fb894805b04--6239068542802374609.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "DLC_JungleDialog_Variant",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "DLC_JungleDialog_Variant-CAB-24a2ed0d6854a19df0338fb894805b04-7432661223411625423.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "DLC_JungleItemText",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "DLC_JungleItemText-CAB-24a2ed0d6854a19df0338fb894805b04--7090707361155314523.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "DLC_JungleSushibarText",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "DLC_JungleSushibarText-CAB-24a2ed0d6854a19df0338fb894805b04--6923089779559829888.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "DLC_JungleText",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "DLC_JungleText-CAB-24a2ed0d6854a19df0338fb894805b04-5078420410446970525.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "DLC_JungleUIText",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "DLC_JungleUIText-CAB-24a2ed0d6854a19df0338fb894805b04-1330000968277056308.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "DLC_MayText",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "DLC_MayText-CAB-24a2ed0d6854a19df0338fb894805b04--7009387564516477553.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "FarmText",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "FarmText-CAB-24a2ed0d6854a19df0338fb894805b04-7400121745388087789.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "FishFarmText",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "FishFarmText-CAB-24a2ed0d6854a19df0338fb894805b04-4797461772804261602.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "FishText",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "FishText-CAB-24a2ed0d6854a19df0338fb894805b04-5098330032079030255.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "GunPlanText",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "GunPlanText-CAB-24a2ed0d6854a19df0338fb894805b04--3992462390502427136.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "InstanceItemText",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "InstanceItemText-CAB-24a2ed0d6854a19df0338fb894805b04-701374627312729493.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "InteriorItemText",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "InteriorItemText-CAB-24a2ed0d6854a19df0338fb894805b04--5126579084227888430.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "ItemDescText",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "ItemDescText-CAB-24a2ed0d6854a19df0338fb894805b04--200885847781927366.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "ItemNameText",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "ItemNameText-CAB-24a2ed0d6854a19df0338fb894805b04-2416272779777687097.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "LanguageText",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "LanguageText-CAB-24a2ed0d6854a19df0338fb894805b04-6208320545539692996.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "MissionText",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "MissionText-CAB-24a2ed0d6854a19df0338fb894805b04-2843645761295027409.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "MusicText",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "MusicText-CAB-24a2ed0d6854a19df0338fb894805b04--5749665841329291110.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "MxmtoonText",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "MxmtoonText-CAB-24a2ed0d6854a19df0338fb894805b04--6161596551271909252.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "NPCTalkText",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "NPCTalkText-CAB-24a2ed0d6854a19df0338fb894805b04--2512174030129602524.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "NPCText",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "NPCText-CAB-24a2ed0d6854a19df0338fb894805b04--2915462813058230743.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "PhotoZoneText",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "PhotoZoneText-CAB-24a2ed0d6854a19df0338fb894805b04--5424471966323455073.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "PotionCraftText",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "PotionCraftText-CAB-24a2ed0d6854a19df0338fb894805b04-5077153729358323344.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "RecipeText",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "RecipeText-CAB-24a2ed0d6854a19df0338fb894805b04--5624284164568438346.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "SceneText",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "SceneText-CAB-24a2ed0d6854a19df0338fb894805b04--6187722194315543348.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "SeahorseText",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "SeahorseText-CAB-24a2ed0d6854a19df0338fb894805b04--2080971434628024894.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "SNSFeedText",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "SNSFeedText-CAB-24a2ed0d6854a19df0338fb894805b04-4857951154620880065.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "SNSText",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "SNSText-CAB-24a2ed0d6854a19df0338fb894805b04-6750034747193727113.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "SpecialCustomerText",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "SpecialCustomerText-CAB-24a2ed0d6854a19df0338fb894805b04--5380922984696879294.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "StaffSkillText",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "StaffSkillText-CAB-24a2ed0d6854a19df0338fb894805b04-3851794381880686837.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "TipinfoText",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "TipinfoText-CAB-24a2ed0d6854a19df0338fb894805b04-5059164349417021171.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "TutorialText",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "TutorialText-CAB-24a2ed0d6854a19df0338fb894805b04-7169988098163224719.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "UIText",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "UIText-CAB-24a2ed0d6854a19df0338fb894805b04--2847820168469906950.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "WeeklyFishing_Text",
        ResourcesFile   = "CAB-24a2ed0d6854a19df0338fb894805b04",
        RawDatFile      = "WeeklyFishing_Text-CAB-24a2ed0d6854a19df0338fb894805b04-695687503894164240.dat",
        Unity3DBundle = "64d2459d60235611d7415e00bc4f7ef3.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "Snowstorm Light",
        ResourcesFile   = "CAB-e999cca336e84539366a34d8b323f69a",
        RawDatFile      = "Snowstorm Light-CAB-e999cca336e84539366a34d8b323f69a-3676736143358283559.dat",
        Unity3DBundle = "72838f8119d3733ea796b1b2608719fb.bundle",
    },
    new AssetReplaceInfo
    {
        AssetName       = "Snowstorm",
        ResourcesFile   = "CAB-e999cca336e84539366a34d8b323f69a",
        RawDatFile      = "Snowstorm-CAB-e999cca336e84539366a34d8b323f69a--2371532547657417525.dat",
        Unity3DBundle = "72838f8119d3733ea796b1b2608719fb.bundle",
    },
};



        public Form1()
        {

            // The splash window is shown before the main form is built.
            Form2 splash = new Form2();
            splash.Show();
            // Thread.Sleep blocks the calling thread, so InitializeComponent runs only after two
            // seconds have passed.
            Thread.Sleep(2000);
            splash.Hide();

            // These handlers are on the form itself, so a drag starts only from parts of the
            // window that no child control covers.
            this.MouseMove += Form1_MouseMove;
            this.MouseDown += Form1_MouseDown;
            this.MouseUp += Form1_MouseUp;
            this.DoubleBuffered = true;
            // Together with DoubleBuffered, these styles make the form paint through an off-screen
            // buffer, which cuts flicker when the stretched background image is redrawn.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();


        }

        // fare ile form sürükleme size göre düzenlenebilir.
        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag; other buttons leave the state as it was.
            if (e.Button == MouseButtons.Left)
            {
                isDragging = true;
                startPoint = new Point(e.X, e.Y);
            }
        }
        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {
            if (isDragging)
            {
                // e.X and e.Y are relative to the form, which moves at every step, so the
                // difference is the movement since the last event. For example, a press at (10,10)
                // with the mouse now at (15,12) moves the form by (5,2), and the cursor is then
                // back at (10,10) relative to the form.
                int xDiff = e.X - startPoint.X;
                int yDiff = e.Y - startPoint.Y;
                this.Location = new Point(this.Location.X + xDiff, this.Location.Y + yDiff);
            }
        }
        private void Form1_MouseUp(object sender, MouseEventArgs e)
        {
            // A release of any other button leaves the drag running.
            if (e.Button == MouseButtons.Left)
            {
                isDragging = false;
            }
        }


        /// <summary>
        /// Sizes the window, loads the optional sponsor image and wires the hover handlers. Because
        /// the handler is async void, everything after the first await runs only once the link
        /// request has finished.
        /// </summary>
        private async void Form1_Load(object sender, EventArgs e)
        {
            // A width of 1070 keeps sponsorPictureBox, which starts at x=1073, outside the visible
            // area. The window widens to 1340 only when an image loads.
            this.Size = new Size(1070, 625);
            this.Text = "DAVE THE DIVER Türkçe Yama V1";
            string imageUrl;
            if (!string.IsNullOrWhiteSpace(imageUrl = await GetLinks(linkUrl, 3)))
            {
                try
                {
                    using (var stream = await _httpClient.GetStreamAsync(imageUrl))
                    {
                        sponsorPictureBox.Image = Image.FromStream(stream);
                        this.Size = new Size(1340, 625);
                    }
                }
                catch (Exception ex)
                {
                    // A download or decode error puts back the narrow size and reports the reason,
                    // so no empty sponsor area is shown.
                    this.Size = new Size(1070, 625);
                    MessageBox.Show("Sponsor görseli yüklenemedi: " + ex.Message);
                }
            }
            else
            {
                this.Size = new Size(1070, 625);
            }

            // Hover efekti atamaları
            discordlogo.MouseEnter += discordlogo_MouseEnter;
            youtubelogo.MouseEnter += youtubelogo_MouseEnter;
            youtubelogo.MouseLeave += youtubelogo_MouseLeave;
            sitelogo.MouseEnter += sitelogo_MouseEnter;
            // discordlogo and sitelogo have no MouseLeave handler. They shrink back when the
            // pointer enters the altkaplama panel around them.
            altkaplama.MouseEnter += altkaplama_MouseEnter;
            steamButton.MouseEnter += steamButton_MouseEnter;
            steamButton.MouseLeave += steamButton_MouseLeave;
            epicButton.MouseEnter += epicButton_MouseEnter;
            epicButton.MouseLeave += epicButton_MouseLeave;
            gamepassButton.MouseEnter += gamepassButton_MouseEnter;
            gamepassButton.MouseLeave += gamepassButton_MouseLeave;

            // The default game folder is the process's working directory, so starting the program
            // from inside the game folder needs no browsing.
            dosyakonumu.Text = Directory.GetCurrentDirectory();
        }

        /// <summary>
        /// Returns true only when the folder exists, an exe with this name is directly in it, and
        /// that exe is at least dosyaBoyutu bytes. A folder above the game does not count, since
        /// the install writes below the folder it checks.
        /// </summary>
        private bool oyunKontrol(string folder, string exe, int dosyaBoyutu)
        {
            // A missing folder fails the check at once, before any file search.
            if (!Directory.Exists(folder))
            {
                // boyut becomes false when the folder or exe is missing. CopyEmbeddedFiles then
                // shows the "2:" message, and otherwise the "1:" message.
                boyut = false;
                return false;
            }

            // Only the folder itself is searched, not its subfolders. The first file the search
            // returns is the one whose size is tested.
            var exePath = Directory.GetFiles(folder, exe, SearchOption.TopDirectoryOnly).FirstOrDefault();
            if (string.IsNullOrEmpty(exePath))
            {
                boyut = false;
                return false;
            }

            FileInfo fileInfo = new FileInfo(exePath);

            // A too-small exe fails the check and sets boyut back to true, whatever an earlier
            // check left in it.
            if (fileInfo.Length < dosyaBoyutu)
            {
                boyut = true;
                return false;
            }

            // Success leaves boyut as it was.
            return true;
        }

        // bu kod alt alma butonuna ikon ekleyerek formun kapatılması ve simge durumuna alınabilmesini sağlar
        private void altaalmabutonresmi_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
        private void kapatmabutonresmi_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        // bu kod ile dosya seçme butonuna işlev vererek dosyayı seçip textbox içine yazdırmamızı sağlar
        private void dosyaseç_Click(object sender, EventArgs e)
        {
            // The Windows API Code Pack dialog is used in folder-picker mode, and its FileName
            // then holds the chosen folder path.
            using (CommonOpenFileDialog dialog = new CommonOpenFileDialog())
            {
                dialog.IsFolderPicker = true;
                dialog.EnsureFileExists = true;

                // If the dialog is cancelled, the current path stays.
                if (dialog.ShowDialog() == CommonFileDialogResult.Ok)
                {
                    // Later steps read this text each time they run, so editing the box by hand
                    // has the same effect as choosing a folder here.
                    dosyakonumu.Text = dialog.FileName;
                }
            }
        }
        private async void steamButton_Click(object sender, EventArgs e)
        {
            // SetProgress lets clicks through while an install runs; such a click starts no second
            // run.
            if (isInstalling) return;
            // The double slashes are kept in the output path that CopyEmbeddedFiles builds. Only
            // the text after the last '/' chooses the embedded resource.
            var files = new string[]
            {
                "DaveTheDiver_Data//StreamingAssets//aa//DaldaDor.catalog.json",
            };

            // outputRenames is static and gains one empty pair per click. Empty pairs never
            // trigger the rename in CopyEmbeddedFiles.
            outputRenames.Add(("", ""));

            string exeIsmi = "DaveTheDiver.exe";
            // Minimum size in bytes (600 × 1024) that the exe found in the chosen folder must
            // reach for oyunKontrol to succeed.
            int exeboyut = 614400;
            // CopyEmbeddedFiles is called here with isBase64Encoded and showEndMessage both false,
            // so it contains no await. It runs to completion before PatchAssets starts, so the
            // catalog is in place first; if it could not be written, nothing is patched. Both
            // methods check the game folder separately.
            if (!await CopyEmbeddedFiles(files, exeIsmi, exeboyut, outputRenames, false, false)) return;
            // The returned task is not awaited, so the click handler returns while patching
            // continues on the UI thread. isInstalling is cleared when it ends, however it ends.
            isInstalling = true;
            // hasCatalog is false, so catalogUpdater is not run. showEndMessage is true, so
            // PatchAssets shows the final message and opens links 5 to 7.
            PatchAssets(dosyakonumu.Text, "DaveTheDiver_Data", exeIsmi, exeboyut, ReplaceList, false, false, true).ContinueWith(t => isInstalling = false);
        }
        /// <summary>
        /// Runs exactly the same install as steamButton_Click, with the same file list, exe name,
        /// size and arguments.
        /// </summary>
        private async void epicButton_Click(object sender, EventArgs e)
        {

            // The same guard as the other buttons, which all share one isInstalling flag.
            if (isInstalling) return;
            var files = new string[]
            {
                "DaveTheDiver_Data//StreamingAssets//aa//DaldaDor.catalog.json",
            };

            outputRenames.Add(("", ""));

            string exeIsmi = "DaveTheDiver.exe";
            int exeboyut = 614400;
            if (!await CopyEmbeddedFiles(files, exeIsmi, exeboyut, outputRenames, false, false)) return;
            isInstalling = true;
            PatchAssets(dosyakonumu.Text, "DaveTheDiver_Data", exeIsmi, exeboyut, ReplaceList, false, false, true).ContinueWith(t => isInstalling = false);
        }
        /// <summary>
        /// Also identical to steamButton_Click. The three buttons differ only in their place and
        /// image on the form.
        /// </summary>
        private async void gamepassButton_Click(object sender, EventArgs e)
        {
            if (isInstalling) return;
            var files = new string[]
            {
                "DaveTheDiver_Data//StreamingAssets//aa//DaldaDor.catalog.json",
            };
            outputRenames.Add(("",""));
            string exeIsmi = "DaveTheDiver.exe";
            int exeboyut = 614400;
            if (!await CopyEmbeddedFiles(files, exeIsmi, exeboyut, outputRenames, false, false)) return;
            isInstalling = true;
            PatchAssets(dosyakonumu.Text, "DaveTheDiver_Data", exeIsmi, exeboyut, ReplaceList, false, false, true).ContinueWith(t => isInstalling = false);

        }

        /// <summary>
        /// Downloads the whole file again on every call and reads it line by line. It returns the
        /// line at the zero-based index, so lineNumber 3 reads four lines and returns the fourth. A
        /// shorter file gives null, and so does a negative index, because the loop never runs.
        /// </summary>
        async Task<string> GetLinks(string rawUrl, int lineNumber)
        {
            try
            {
                using (Stream stream = await _httpClient.GetStreamAsync(rawUrl))
                using (StreamReader reader = new StreamReader(stream))
                {
                    for (int i = 0; i <= lineNumber; i++)
                    {
                        string line = await reader.ReadLineAsync();
                        if (line == null) return null;
                        // Reading stops at the wanted line, so the rest of the file is never read.
                        if (i == lineNumber) return line;
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                // Any network or read error is shown to the user and turned into null. Callers
                // treat null the same as a missing line.
                MessageBox.Show("Link çekme hatası: " + ex.Message);
                return null;
            }
        }

        private static void OpenLink(string link)
        {
            // Null or blank input, relative text and any scheme other than http or https fail this
            // test, and the call then does nothing.
            if (Uri.TryCreate(link?.Trim(), UriKind.Absolute, out Uri uri) &&
                (uri.Scheme == Uri.UriSchemeHttps || uri.Scheme == Uri.UriSchemeHttp))
            {
                // UseShellExecute hands the URL to the shell, which opens it in the default
                // browser.
                Process.Start(new ProcessStartInfo { FileName = uri.AbsoluteUri, UseShellExecute = true });
            }
        }

        // fileIndex => dosya adı -> tam yol
        private Dictionary<string, string> fileIndex;


        /// <summary>
        /// Maps each file name, ignoring case, to the first full path the recursive enumeration
        /// returns. A later file with the same name in another folder is ignored. PatchAssets
        /// builds it again at the start of every run.
        /// </summary>
        private void BuildFileIndex(string rootDir)
        {
            fileIndex = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var file in Directory.EnumerateFiles(rootDir, "*", SearchOption.AllDirectories))
            {
                // Dosya adı
                string fileName = Path.GetFileName(file);

                if (!fileIndex.ContainsKey(fileName))
                    fileIndex[fileName] = file;
            }
        }

        /// <summary>
        /// Gives null both before the index exists and when the name is not in it. Only a whole
        /// file name can match, not a path.
        /// </summary>
        private string FindFileFromIndex(string fileName)
        {
            return (fileIndex != null && fileIndex.TryGetValue(fileName, out var full)) ? full : null;
        }


        /// <summary>
        /// Rewrites every numeric value that follows "m_Crc": inside the base64 data of
        /// m_ExtraDataString as 0 padded with spaces, so the byte length never changes. For
        /// example, "m_Crc":123 becomes "m_Crc":0 followed by two spaces. A missing or empty field
        /// returns before anything is written.
        /// </summary>
        static void catalogUpdater(string path)
        {
            string json = File.ReadAllText(path);
            JObject jsonObj = JObject.Parse(json);


            string base64 = jsonObj["m_ExtraDataString"]?.ToString();

            if (string.IsNullOrEmpty(base64))
            {
                return;
            }

            // The decoded data is searched as UTF-16 little-endian text, so each ASCII character
            // is two bytes: the character, then a zero byte.
            byte[] data = Convert.FromBase64String(base64);


            // Encoding.Unicode is UTF-16 little-endian, matching the layout of the decoded data.
            // Each pattern below is two bytes long.
            ReadOnlySpan<byte> crcPattern = Encoding.Unicode.GetBytes("\"m_Crc\":");


            ReadOnlySpan<byte> zeroPattern = Encoding.Unicode.GetBytes("0");
            ReadOnlySpan<byte> spacePattern = Encoding.Unicode.GetBytes(" ");


            // remaining is a window onto data itself, so writes into data show through it.
            // dataOffset keeps where the window starts inside data.
            Span<byte> remaining = data;
            int totalReplaced = 0;
            int dataOffset = 0;


            while (true)
            {
                int index = remaining.IndexOf(crcPattern);
                if (index == -1)
                    break;


                totalReplaced++;
                int afterPatternIndex = index + crcPattern.Length;


                // Skips spaces after the colon, two bytes per space, and stops before reading past
                // the end.
                while (afterPatternIndex + 1 < remaining.Length && remaining.Slice(afterPatternIndex, 2).SequenceEqual(spacePattern))
                    afterPatternIndex += 2;


                int numEndIndex = afterPatternIndex;
                // A digit byte followed by a zero byte is one UTF-16 digit. The loop stops at the
                // first other character, so a leading '-' or a quote leaves the value unchanged.
                while (numEndIndex + 1 < remaining.Length && remaining[numEndIndex] >= '0' && remaining[numEndIndex] <= '9' && remaining[numEndIndex + 1] == 0)
                    numEndIndex += 2;


                // Only runs when at least one digit was found, so a value that is already empty
                // stays as it is.
                if (numEndIndex > afterPatternIndex)
                {
                    int absoluteAfterPatternIndex = dataOffset + afterPatternIndex;

                    // Converts the window-relative position to an absolute position in data before
                    // writing.
                    data[absoluteAfterPatternIndex] = zeroPattern[0];
                    data[absoluteAfterPatternIndex + 1] = zeroPattern[1];


                    // Fills every digit after the first with a UTF-16 space, so the value keeps
                    // its byte length and nothing after it moves.
                    for (int i = absoluteAfterPatternIndex + 2; i < dataOffset + numEndIndex; i += 2)
                    {
                        data[i] = spacePattern[0];
                        data[i + 1] = spacePattern[1];
                    }
                }


                // The search goes on right after the pattern. The digits already rewritten cannot
                // match "m_Crc": again, so each occurrence is handled once.
                int consumed = index + crcPattern.Length;
                dataOffset += consumed;
                remaining = remaining.Slice(consumed);
            }


            jsonObj["m_ExtraDataString"] = Convert.ToBase64String(data);


            // Formatting.None writes the JSON without indentation, replacing the file's earlier
            // layout.
            File.WriteAllText(path, jsonObj.ToString(Newtonsoft.Json.Formatting.None));
        }

        /// <summary>
        /// Copies each embedded resource into the game folder. A path that contains '/' keeps its
        /// folders, and "DaldaDor." is removed from its name. For example
        /// "DaveTheDiver_Data//StreamingAssets//aa//DaldaDor.catalog.json" is read from resource
        /// "DaldaDor.catalog.json" and written to
        /// DaveTheDiver_Data/StreamingAssets/aa/catalog.json. The result is false when a file
        /// could not be written, so that the caller patches no bundles against the old catalog.
        /// </summary>
        async Task<bool> CopyEmbeddedFiles(string[] resourceNames, string exeIsmi, int exeboyut, List<(string, string)> outputRenames, bool isBase64Encoded, bool showEndMessage)
        {
            bool allWritten = true;
            // Runs the same game check as PatchAssets. If it fails, nothing is copied and the
            // result stays true, with only the "1:"/"2:" message shown.
            if (oyunKontrol(dosyakonumu.Text, exeIsmi, exeboyut))
            {
                var assembly = Assembly.GetExecutingAssembly();

                foreach (var resourceName in resourceNames)
                {
                    // For a name with no '/', resName is the whole name, newResName stays empty
                    // and the output is written straight into the game folder.
                    string resName = "";
                    string newResName = "";
                    int idx = resourceName.LastIndexOf('/');
                    if (idx >= 0)
                    {
                        newResName = resourceName.Replace("DaldaDor.", "");
                        resName = resourceName.Substring(idx + 1);
                    }
                    else
                    {
                        resName = resourceName;
                    }

                    // The resource is looked up by its bare manifest name, such as
                    // "DaldaDor.catalog.json". Folder parts of the path do not take part.
                    using (Stream resourceStream = assembly.GetManifestResourceStream(resName))
                    {
                        if (resourceStream == null)
                        {
                            // A missing resource is reported and skipped, but it does not make the
                            // result false.
                            MessageBox.Show("Kaynak bulunamadı: " + resName, "Solmevo Çeviri");
                            continue;
                        }

                        try
                        {
                            string outputFileName = "";
                            string cleanedResourceName = resName.Replace("DaldaDor.", "");

                            if (idx >= 0)
                            {
                                outputFileName = Path.Combine(dosyakonumu.Text, newResName);
                                var outDir = Path.GetDirectoryName(outputFileName);
                                // Creates the whole folder chain under the game folder when it is
                                // missing, so a fresh install can write StreamingAssets/aa.
                                if (!Directory.Exists(outDir))
                                {
                                    Directory.CreateDirectory(outDir);
                                }
                            }
                            else
                            {
                                outputFileName = Path.Combine(dosyakonumu.Text, cleanedResourceName);
                            }

                            // With no matching pair, FirstOrDefault returns a tuple of two nulls,
                            // and the check below then leaves the path unchanged.
                            var matchingItem = outputRenames.FirstOrDefault(s => s.Item2 == cleanedResourceName);
                            // For example, a pair ("old.json", "catalog.json") would change
                            // ...\aa\catalog.json to ...\aa\old.json. The empty pairs that the
                            // buttons add never pass this test.
                            if (!string.IsNullOrEmpty(matchingItem.Item1) && !string.IsNullOrEmpty(matchingItem.Item2) && outputFileName.Contains(matchingItem.Item2))
                            {
                                outputFileName = outputFileName.Replace(matchingItem.Item2, matchingItem.Item1);
                            }

                            // If deleting fails, for example because the game holds the file open,
                            // the catch below reports it and the file counts as not written.
                            if (File.Exists(outputFileName))
                            {
                                File.Delete(outputFileName);
                            }

                            // In base64 mode the resource is read as text, trimmed and decoded
                            // before writing. Otherwise its bytes are copied unchanged.
                            if (isBase64Encoded)
                            {
                                using (var reader = new StreamReader(resourceStream))
                                {
                                    string base64 = await reader.ReadToEndAsync();
                                    File.WriteAllBytes(outputFileName, Convert.FromBase64String(base64.Trim()));
                                }
                            }
                            else
                            {
                                using (FileStream outputFile = new FileStream(outputFileName, FileMode.Create, FileAccess.Write))
                                {
                                    resourceStream.CopyTo(outputFile);
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Erişim reddedildi. Bu hatayı almaya devam ediyorsanız discorddan ulaşın. Hata: " + ex.Message, "Solmevo Çeviri");
                            // An error on one file is reported and the remaining files are still
                            // copied; the result tells the caller.
                            allWritten = false;
                            continue;
                        }
                    }
                }
                // The buttons pass false, so this block runs only for a caller that asks for it.
                // The sleep blocks the UI thread before the three link lookups.
                if (showEndMessage)
                {

                    MessageBox.Show("Türkçe yama kuruldu!", "Solmevo Çeviri");
                    Thread.Sleep(750);
                    string link;
                    if (!string.IsNullOrEmpty(link = await GetLinks(linkUrl, 5))) OpenLink(link);
                    if (!string.IsNullOrEmpty(link = await GetLinks(linkUrl, 6))) OpenLink(link);
                    if (!string.IsNullOrEmpty(link = await GetLinks(linkUrl, 7))) OpenLink(link);
                }
            }
            else
            {
                // "1:" means the exe was found but was too small, or boyut was still true from an
                // earlier run. "2:" means the folder or the exe was missing.
                string txt = boyut ? "1: Oyun bulunamadı!" : "2: Oyun bulunamadı!";
                MessageBox.Show(txt, "Solmevo Çeviri");
            }
            return allWritten;
        }



        /// <summary>
        /// Keyed weakly by assets file instance, so a cached map is dropped together with its
        /// instance. Each map holds normalized m_Name keys, plus the same keys with ".asset",
        /// pointing to asset infos. FindByNameScan fills it on the first name lookup.
        /// </summary>
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<AssetsFileInstance, Dictionary<string, AssetFileInfo>> _nameCache = new System.Runtime.CompilerServices.ConditionalWeakTable<AssetsFileInstance, Dictionary<string, AssetFileInfo>>();

        /// <summary>
        /// Does the whole patch on the UI thread and calls SetProgress between steps. One group is
        /// handled per distinct (assets file, bundle) pair. A missing bundle, a missing class
        /// package, a missing .dat resource or any exception ends the run, and groups already
        /// written stay patched.
        /// </summary>
        async Task PatchAssets(string gameRootDir, string dataDirName, string exeIsmi, int exeBoyut, AssetReplaceInfo[] list, bool hasCatalog, bool isBase64Encoded, bool showEndMessage)
        {
            // Progress bar başlangıç
            this.progressBar1.Visible = true;
            this.progressBar1.Minimum = 0;
            this.progressBar1.Maximum = 100;
            // SetProgress never lowers the bar, so a new run sets it back to zero itself.
            this.progressBar1.Value = 0;
            // Repaints the reset bar and pumps messages before the game check.
            SetProgress(0);

            // The folder is checked again here, because PatchAssets does not depend on
            // CopyEmbeddedFiles having run.
            if (!oyunKontrol(this.dosyakonumu.Text, exeIsmi, exeBoyut))
            {
                MessageBox.Show("Oyun bulunamadı!", "Solmevo Çeviri");
                this.progressBar1.Visible = false;
                return;
            }

            // This modal box blocks until the user clicks OK, and no file is touched before that.
            MessageBox.Show("Türkçe yama, Tamam butonuna tıklandıktan sonra 10 - 15 saniye içerisinde kurulacaktır, lütfen \"Türkçe Yama Kuruldu\" yazısını görene kadar bekleyin. İyi oyunlar.", "Solmevo Çeviri");

            // catalog güncelle
            if (hasCatalog)
            {
                string streamingRoot = Path.Combine(gameRootDir, dataDirName);
                string catalogPath = Path.Combine(streamingRoot, "StreamingAssets", "aa", "catalog.json");
                // Runs only when hasCatalog is true, and rewrites the catalog's CRC values before
                // any bundle is written.
                catalogUpdater(catalogPath);
            }

            // A fresh manager is used for each run, and the finally block below unloads it.
            AssetsManager am = new AssetsManager();
            SetProgress(20);

            // classdata.tpk embedded resource
            using (var packStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("DaldaDor.classdata.tpk"))
            {
                // Without the class package no asset fields can be read, so the run stops before
                // any game file changes.
                if (packStream == null)
                {
                    MessageBox.Show("classdata.tpk bulunamadı!", "Solmevo Çeviri");
                    this.progressBar1.Visible = false;
                    return;
                }
                // The package holds class databases for several Unity versions. One is chosen
                // later, per file, from the file's own Unity version.
                am.LoadClassPackage(packStream);
            }
            SetProgress(40);

            // fileIndex build
            var groups = list
                .GroupBy(x => new
                {
                    ResourcesFile = x.ResourcesFile,
                    Unity3DBundle = x.Unity3DBundle
                })
                .ToArray();

            // The search root is the game's data folder. The bundle temp files are also written
            // there.
            string rootDir = Path.Combine(gameRootDir, dataDirName);
            this.BuildFileIndex(rootDir);

            // Keyed by .dat name, ignoring case, so replacement bytes used by several entries are
            // read and decoded once per run.
            var rawCache = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
            // Remembers which Unity versions have already had their class database loaded, so each
            // version is loaded at most once per run.
            var loadedClassDbVersions = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            try
            {
                // Math.Max avoids dividing by zero. With an empty list the loop is skipped and the
                // bar goes straight to 100.
                int total = Math.Max(1, groups.Length);
                int done = 0;

                foreach (var group in groups)
                {
                    try
                    {

                        // The group's starting value is capped at 60, and later steps add 10, 20
                        // and 25 with caps of 85, 90 and 95. With two groups, the first sets 40,
                        // 50, 60 and 65; the second starts from 70, capped to 60 (no effect), then
                        // sets 80, 90 and 95.
                        int pct = 40 + (int)Math.Round((double)done / total * 60.0);
                        SetProgress(Math.Min(pct, 60));

                        // A non-empty bundle name chooses the bundle path. Otherwise ResourcesFile
                        // is treated as a loose assets file in the data folder.
                        if (!string.IsNullOrEmpty(group.Key.Unity3DBundle))
                        {
                            string bundlePath = FindFileFromIndex(group.Key.Unity3DBundle);
                            if (bundlePath == null && fileIndex != null)
                            {
                                // If no exact name matches, the first index key that starts with
                                // the bundle name is used, in the dictionary's enumeration order.
                                var kv = fileIndex.FirstOrDefault(x => x.Key.StartsWith(group.Key.Unity3DBundle, StringComparison.OrdinalIgnoreCase));
                                if (kv.Value != null) bundlePath = kv.Value;
                            }
                            // A missing bundle ends the whole run, not just this group.
                            if (bundlePath == null)
                            {
                                MessageBox.Show($".bundle bulunamadı => {group.Key.Unity3DBundle}", "Solmevo Çeviri");
                                this.progressBar1.Visible = false;
                                return;
                            }

                            // The true argument asks AssetsTools.NET to unpack a packed bundle
                            // while loading it. No packing step runs before the write below.
                            var bundleInst = am.LoadBundleFile(bundlePath, true);
                            var bundleFile = bundleInst.file;

                            try
                            {
                                var bundleFileNames = bundleFile.GetAllFileNames().ToArray();
                                // A directory entry matches when its whole name or its last path
                                // part equals ResourcesFile, ignoring case.
                                int index = Array.FindIndex(bundleFileNames, delegate (string n)
                                {
                                    return string.Equals(n, group.Key.ResourcesFile, StringComparison.OrdinalIgnoreCase) ||
                                           string.Equals(Path.GetFileName(n), group.Key.ResourcesFile, StringComparison.OrdinalIgnoreCase);
                                });
                                // Unlike a missing bundle, a missing entry skips only this group.
                                // It still counts as done, but the end-of-group progress step is
                                // skipped.
                                if (index < 0)
                                {
                                    MessageBox.Show($"Bundle içinde '{group.Key.ResourcesFile}' bulunamadı (Bundle: {group.Key.Unity3DBundle}).", "Solmevo Çeviri");
                                    bundleInst.file.Close();
                                    done++;
                                    continue;
                                }

                                // index is both the position in the name array and the directory
                                // entry that SetNewData replaces below, so the two must refer to
                                // the same entry.
                                var resInst = am.LoadAssetsFileFromBundle(bundleInst, index, true);

                                try
                                {

                                    // A missing Unity version is used as an empty string, so it
                                    // still gets a key in loadedClassDbVersions.
                                    string unity = resInst.file.Metadata.UnityVersion ?? "";
                                    if (!loadedClassDbVersions.Contains(unity))
                                    {
                                        am.LoadClassDatabaseFromPackage(unity);
                                        loadedClassDbVersions.Add(unity);
                                    }
                                    SetProgress(Math.Min(pct + 10, 85));

                                    foreach (var info in group)
                                    {
                                        // pathId resolve: eğer isReqPathID true ise GetLinks ile al
                                        string pathIdText = "";
                                        if (info.isReqPathID)
                                        {
                                            // Only entries flagged isReqPathID fetch a path ID,
                                            // from their own line of the links file. A failed or
                                            // missing line becomes "", which switches to lookup by
                                            // name.
                                            pathIdText = await this.GetLinks(this.linkUrl, info.pathIdLineNum) ?? "";
                                        }

                                        if (!rawCache.TryGetValue(info.RawDatFile, out var rawData))
                                        {
                                            // Replacement data is an embedded resource named
                                            // "DaldaDor." plus the .dat file name. A missing
                                            // resource stops the whole run, not just this entry.
                                            using (Stream resourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("DaldaDor." + info.RawDatFile))
                                            {
                                                if (resourceStream == null)
                                                {
                                                    MessageBox.Show($"Embedded Resource bulunamadı. EName => {info.AssetName}", "Solmevo Çeviri");
                                                    this.progressBar1.Visible = false;
                                                    return;
                                                }
                                                using (var ms = new MemoryStream())
                                                {
                                                    resourceStream.CopyTo(ms);
                                                    var raw = ms.ToArray();
                                                    // In base64 mode the resource text is decoded as
                                                    // UTF-8 and trimmed before base64 decoding. The
                                                    // decoded bytes are what go into the cache.
                                                    if (isBase64Encoded)
                                                    {
                                                        var txt = Encoding.UTF8.GetString(raw);
                                                        rawData = Convert.FromBase64String(txt.Trim());
                                                    }
                                                    else
                                                    {
                                                        rawData = raw;
                                                    }
                                                }
                                            }
                                            rawCache[info.RawDatFile] = rawData;
                                        }

                                        // A non-empty, numeric pathIdText selects the asset
                                        // directly by ID. Otherwise the asset is found by its
                                        // normalized name.
                                        var assetInfo = Form1.FindByNameScan(am, resInst, new[] { info.AssetName }, pathIdText, info.AssetName);
                                        if (assetInfo == null)
                                        {
                                            MessageBox.Show($"{info.AssetName} bulunamadı (Bundle: {info.Unity3DBundle} -> {info.ResourcesFile}).", "Solmevo Çeviri");
                                            // An asset that cannot be found is reported and
                                            // skipped, and the rest of the group is still replaced
                                            // and written.
                                            continue;
                                        }

                                        // The buffer replaces the asset's serialized content when
                                        // the assets file is written.
                                        assetInfo.Replacer = new ContentReplacerFromBuffer(rawData);
                                    }

                                    SetProgress(Math.Min(pct + 20, 90));

                                    // Puts the changed assets file into its directory entry, so
                                    // the bundle write below includes the replacements.
                                    bundleFile.BlockAndDirInfo.DirectoryInfos[index].SetNewData(resInst.file);

                                    // The new bundle goes to a temp file first, so the original is
                                    // not overwritten while it is still being read.
                                    string tempOut = Path.Combine(rootDir, group.Key.Unity3DBundle + "_Solmevo.uncompressed");
                                    using (var writer = new AssetsFileWriter(tempOut))
                                    {
                                        bundleFile.Write(writer, 0L);
                                    }

                                    // Closing both files releases the original bundle before
                                    // File.Copy overwrites it.
                                    resInst.file.Close();
                                    bundleInst.file.Close();

                                    SetProgress(Math.Min(pct + 25, 95));

                                    // If the copy fails, the temp file is left behind and the
                                    // group's catch reports the error.
                                    File.Copy(tempOut, bundlePath, true);
                                    File.Delete(tempOut);
                                }
                                finally
                                {
                                    // The file was already closed on the normal path, so a second
                                    // close here ignores any error.
                                    try { resInst?.file?.Close(); } catch { }
                                }
                            }
                            finally
                            {
                                // Also ensures the bundle is closed on the early continue and on
                                // exceptions. Errors from closing twice are ignored.
                                try { bundleInst?.file?.Close(); } catch { }
                            }
                        }
                        else
                        {
                            // Loose assets files use an exact name lookup only, with no prefix
                            // fallback.
                            string assetsPath = FindFileFromIndex(group.Key.ResourcesFile);
                            if (assetsPath == null)
                            {
                                MessageBox.Show($"{group.Key.ResourcesFile} bulunamadı.", "Solmevo Çeviri");
                                this.progressBar1.Visible = false;
                                return;
                            }

                            // Loaded from its full path, with the same true flag as the bundle
                            // entries.
                            var assetsInst = am.LoadAssetsFile(assetsPath, true);

                            try
                            {
                                // Class databases are chosen in the same way as in the bundle
                                // path.
                                string unity = assetsInst.file.Metadata.UnityVersion ?? "";
                                if (!loadedClassDbVersions.Contains(unity))
                                {
                                    am.LoadClassDatabaseFromPackage(unity);
                                    loadedClassDbVersions.Add(unity);
                                }
                                SetProgress(Math.Min(pct + 10, 85));

                                foreach (var info in group)
                                {
                                    // pathId resolve: eğer isReqPathID true ise GetLinks ile al
                                    string pathIdText = "";
                                    if (info.isReqPathID)
                                    {
                                        pathIdText = await this.GetLinks(this.linkUrl, info.pathIdLineNum) ?? "";
                                    }

                                    if (!rawCache.TryGetValue(info.RawDatFile, out var rawData))
                                    {
                                        using (Stream resourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("DaldaDor." + info.RawDatFile))
                                        {
                                            if (resourceStream == null)
                                            {
                                                MessageBox.Show($"Embedded Resource bulunamadı. E_Name => {info.AssetName}", "Solmevo Çeviri");
                                                this.progressBar1.Visible = false;
                                                return;
                                            }
                                            using (var ms = new MemoryStream())
                                            {
                                                resourceStream.CopyTo(ms);
                                                var raw = ms.ToArray();
                                                if (isBase64Encoded)
                                                {
                                                    var txt = Encoding.UTF8.GetString(raw);
                                                    rawData = Convert.FromBase64String(txt.Trim());
                                                }
                                                else
                                                {
                                                    rawData = raw;
                                                }
                                            }
                                        }
                                        rawCache[info.RawDatFile] = rawData;
                                    }

                                    // Name lookup here uses the same cache, keyed by this loose
                                    // file's instance.
                                    var assetInfo = Form1.FindByNameScan(am, assetsInst, new[] { info.AssetName }, pathIdText, info.AssetName);
                                    if (assetInfo == null)
                                    {
                                        MessageBox.Show($"{info.AssetName} bulunamadı (Resource => {info.ResourcesFile})", "Solmevo Çeviri");
                                        continue;
                                    }

                                    assetInfo.Replacer = new ContentReplacerFromBuffer(rawData);
                                }

                                SetProgress(Math.Min(pct + 20, 90));

                                // Loose assets files follow the same pattern: write to a
                                // ".Solmevo" temp file, close the source, then overwrite.
                                string tempOut = assetsPath + ".Solmevo";
                                using (var writer = new AssetsFileWriter(tempOut))
                                {
                                    assetsInst.file.Write(writer, 0L);
                                }

                                // Closed before the copy so the original file can be overwritten.
                                assetsInst.file.Close();

                                SetProgress(Math.Min(pct + 25, 95));

                                File.Copy(tempOut, assetsPath, true);
                                File.Delete(tempOut);
                            }
                            finally
                            {
                                try { assetsInst?.file?.Close(); } catch { }
                            }
                        }

                        // done counts only groups that were written or skipped for a missing
                        // entry. It drives the next group's starting percentage.
                        done++;
                        // Progress after a group uses a base of 20 instead of 40. Because SetProgress
                        // never lowers the bar, a value below the current one has no effect. With two
                        // groups, the first finished group gives 50 and the second gives 80.
                        int pct2 = 20 + (int)Math.Round((double)done / total * 60.0);
                        SetProgress(Math.Min(pct2, 95));
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show($"Hata: {group.Key.ResourcesFile}\r\n{ex.Message}", "Solmevo Çeviri");
                        this.progressBar1.Visible = false;
                        return;
                    }
                }
            }
            finally
            {
                // The finally block also runs on the early returns inside the try, so loaded files
                // are unloaded on every exit from the group loop.
                am.UnloadAll(false);
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }

            // Reached only when the loop finishes without an early return.
            SetProgress(100);

            if (showEndMessage)
            {
                MessageBox.Show("Türkçe yama kuruldu!", "Solmevo Çeviri");
                // Blocks the UI thread for 750 ms before links 5, 6 and 7 are fetched and opened
                // one after another.
                Thread.Sleep(750);

                string link;
                if (!string.IsNullOrEmpty(link = await GetLinks(linkUrl, 5))) OpenLink(link);
                if (!string.IsNullOrEmpty(link = await GetLinks(linkUrl, 6))) OpenLink(link);
                if (!string.IsNullOrEmpty(link = await GetLinks(linkUrl, 7))) OpenLink(link);
            }

            this.progressBar1.Visible = false;
        }

        /// <summary>
        /// Name scan (cache'li) — validation pathId ile yapılıyor.
        /// </summary>
        private static AssetFileInfo FindByNameScan(AssetsTools.NET.Extra.AssetsManager am,
                                            AssetsTools.NET.Extra.AssetsFileInstance inst,
                                            IEnumerable<string> names,
                                            string pathIdText,
                                            string assetName)
        {
            // normalize requested pathId, eğer "0" veya boş olabilir -> validation yapılmayacak ise null gönder
            long pid;
            // Empty text, or text that does not parse as a long, switches to the name scan. A text
            // of "0" parses and is looked up like any other ID.
            if (!string.IsNullOrEmpty(pathIdText) && long.TryParse(pathIdText, out pid))
            {
                var info = inst.file.GetAssetInfo(pid);
                // An ID that is not in this file gives null at once.
                if (info == null) return null;
                try
                {
                    // Reading the fields needs the class database that PatchAssets loaded for this
                    // file's Unity version.
                    var baseField = am.GetBaseField(inst, info);

                    if (HasField(baseField, "m_Name"))
                    {
                        string got = Normalize(baseField["m_Name"].AsString);
                        string want = Normalize(assetName);
                        if (string.Equals(got, want, StringComparison.OrdinalIgnoreCase) ||
                            string.Equals(got + ".asset", want, StringComparison.OrdinalIgnoreCase))
                        {
                            // A match on the name, or on the name plus ".asset", returns early. A
                            // mismatch also reaches the return below, so any readable asset with
                            // this ID is accepted.
                            return info;
                        }
                    
                    }
                }
                catch (Exception) { return null; } 

                // Only an exception while reading the fields gives null for a valid ID.
                return info;
            }
            else
            {
                
                // GetOrCreateValue adds an empty map on the first call for an instance. An empty
                // map is scanned again on each call, so a file with no named assets of these types
                // is scanned every time.
                var nameMap = _nameCache.GetOrCreateValue(inst);
                if (nameMap.Count == 0)
                {
                    // Only these four asset types are indexed, in this order. A name held only by
                    // another type is never found.
                    AssetClassID[] types = new[] { AssetClassID.TextAsset, AssetClassID.MonoBehaviour, AssetClassID.Font, AssetClassID.Texture2D };
                    foreach (var t in types)
                    {
                        foreach (var info in inst.file.GetAssetsOfType(t))
                        {
                            try
                            {
                                var bf = am.GetBaseField(inst, info);
                                if (HasField(bf, "m_Name"))
                                {
                                    string nm = Normalize(bf["m_Name"].AsString);
                                    // The first asset with a given name wins, so a TextAsset takes
                                    // priority over a MonoBehaviour with the same name. The map
                                    // uses the default comparer, so keys are case-sensitive.
                                    if (!string.IsNullOrEmpty(nm) && !nameMap.ContainsKey(nm))
                                        nameMap[nm] = info;

                                    // The ".asset" key lets a caller use the name with that
                                    // suffix.
                                    var withAsset = nm + ".asset";
                                    if (!string.IsNullOrEmpty(nm) && !nameMap.ContainsKey(withAsset))
                                        nameMap[withAsset] = info;
                                }
                            }
                            catch (Exception) { }
                        }
                    }
                }


                // Names are normalized like the keys. Names that differ only in case collapse into
                // one entry, but the lookup in nameMap is still case-sensitive.
                var want = new HashSet<string>(names.Select(Normalize), StringComparer.OrdinalIgnoreCase);
                if (want.Count == 0) return null;

                // Returns the first requested name found, in the set's enumeration order.
                foreach (var n in want)
                    if (nameMap.TryGetValue(n, out var exact)) return exact;

                return null;
            }
        }

        static bool HasField(AssetsTools.NET.AssetTypeValueField root, string name)
        {
            // Returns false only when the indexer throws. Whatever the indexer returns without
            // throwing counts as present.
            try { var _ = root[name]; return true; } catch { return false; }
        }

        /// <summary>
        /// Null becomes empty, backslashes become slashes, the text is trimmed, and a leading
        /// "Assets/Resources/" is removed, ignoring case. For example, "Assets\Resources\UIText "
        /// becomes "UIText".
        /// </summary>
        static string Normalize(string s)
        {
            if (s == null) return string.Empty;
            s = s.Replace('\\', '/').Trim();
            if (s.StartsWith("Assets/Resources/", StringComparison.OrdinalIgnoreCase))
                s = s.Substring("Assets/Resources/".Length);
            return s;
        }

        private void SetProgress(int value)
        {
            // Clamps to the bar's range, so 150 becomes 100 and -5 becomes 0.
            value = Math.Max(progressBar1.Minimum, Math.Min(value, progressBar1.Maximum));
            // The bar never moves back: with the bar at 65, a call with 50 keeps 65. A new run has
            // to set Value directly to start again from zero.
            if (value < progressBar1.Value) value = progressBar1.Value;
            progressBar1.Value = value;
            progressBar1.Refresh();
            // DoEvents handles pending window messages, including clicks, so other handlers can
            // run in the middle of the patch.
            System.Windows.Forms.Application.DoEvents();
        }

        private void discordlogo_MouseEnter(object sender, EventArgs e)
        {
            // Enlarged on enter. altkaplama_MouseEnter restores it, because this logo has no
            // MouseLeave handler.
            discordlogo.Size = new Size(50, 50);
        }
        private void youtubelogo_MouseEnter(object sender, EventArgs e)
        {
            // youtubelogo is the only logo with its own MouseLeave handler.
            youtubelogo.Size = new Size(50, 50);
        }
        private void youtubelogo_MouseLeave(object sender, EventArgs e)
        {
            youtubelogo.Size = new Size(48, 48);
        }
        private void sitelogo_MouseEnter(object sender, EventArgs e)
        {
            sitelogo.Size = new Size(50, 50);
        }
        private void altkaplama_MouseEnter(object sender, EventArgs e) // bu kodlar, fare bileşenlere girdiğinde o bileşenlerin butonlarının boyutularını bir anda değiştirdiği kod parçası
        {
            // Resets the two logos that have no leave handler of their own when the pointer moves
            // back over the panel.
            discordlogo.Size = new Size(48, 48);
            sitelogo.Size = new Size(48, 48);
        }
        private void steamButton_MouseEnter(object sender, EventArgs e)
        {
            // A one-pixel border shows the hover, and the text color becomes Transparent while the
            // pointer is over the button.
            steamButton.FlatAppearance.BorderSize = 1;
            steamButton.ForeColor = System.Drawing.Color.Transparent;
        }
        private void steamButton_MouseLeave(object sender, EventArgs e)
        {
            steamButton.FlatAppearance.BorderSize = 0;
            // The leave color is Gray rather than the designer's LightGray, so after the first
            // hover the text stays Gray.
            steamButton.ForeColor = System.Drawing.Color.Gray;
        }
        private void epicButton_MouseEnter(object sender, EventArgs e)
        {
            epicButton.FlatAppearance.BorderSize = 1;
            epicButton.ForeColor = System.Drawing.Color.Transparent;
        }
        private void epicButton_MouseLeave(object sender, EventArgs e)
        {
            epicButton.FlatAppearance.BorderSize = 0;
            epicButton.ForeColor = System.Drawing.Color.Gray;
        }
        private void gamepassButton_MouseEnter(object sender, EventArgs e)
        {
            gamepassButton.FlatAppearance.BorderSize = 1;
            gamepassButton.ForeColor = System.Drawing.Color.Transparent;
        }
        private void gamepassButton_MouseLeave(object sender, EventArgs e)
        {
            gamepassButton.FlatAppearance.BorderSize = 0;
            gamepassButton.ForeColor = System.Drawing.Color.Gray;
        }


        //Bu butonlar tıklanınca hangi linklere gideceklerini belirliyor.
        private async void discordlogo_Click(object sender, EventArgs e)
        {
            string link;
            // Each logo click downloads the links file again and opens one line: 0 here, 1 for
            // youtubelogo, 2 for sitelogo and 4 for the sponsor image.
            if (!string.IsNullOrEmpty(link = await GetLinks(linkUrl, 0))) OpenLink(link);

        }
        private async void youtubelogo_Click(object sender, EventArgs e)
        {
            string link;
            if (!string.IsNullOrEmpty(link = await GetLinks(linkUrl, 1))) OpenLink(link);

        }
        private async void sitelogo_Click(object sender, EventArgs e)
        {
            string link;
            if (!string.IsNullOrEmpty(link = await GetLinks(linkUrl, 2))) OpenLink(link);

        }
        private async void sponsorPictureBox_Click(object sender, EventArgs e)
        {
            string link;
            if (!string.IsNullOrEmpty(link = await GetLinks(linkUrl, 4))) OpenLink(link);
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed disposal releases the designer container. The base call always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the borderless layout. The form has no control box, so the picture boxes
        /// kapatmabutonresmi and altaalmabutonresmi take the place of the title bar buttons.
        /// progressBar1 sits at the same position and size as dosyakonumu, so while it is visible
        /// it covers the path box.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.üstlogo = new System.Windows.Forms.PictureBox();
            this.altkaplama = new System.Windows.Forms.Panel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.youtubelogo = new System.Windows.Forms.PictureBox();
            this.sitelogo = new System.Windows.Forms.PictureBox();
            this.oyunfotosu = new System.Windows.Forms.PictureBox();
            this.gamepassButton = new System.Windows.Forms.Button();
            this.epicButton = new System.Windows.Forms.Button();
            this.steamButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.Discordbilgiyazı = new System.Windows.Forms.Label();
            this.discordlogo = new System.Windows.Forms.PictureBox();
            this.dosyakonumu = new System.Windows.Forms.TextBox();
            this.dosyaseç = new System.Windows.Forms.Button();
            this.oyunaçıklaması = new System.Windows.Forms.Label();
            this.başlıkaltçizgisi = new System.Windows.Forms.Panel();
            this.Başlık = new System.Windows.Forms.Label();
            this.logoaltçizgi = new System.Windows.Forms.Panel();
            this.kapatmabutonresmi = new System.Windows.Forms.PictureBox();
            this.altaalmabutonresmi = new System.Windows.Forms.PictureBox();
            this.solüstlogo = new System.Windows.Forms.PictureBox();
            this.sponsorPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.üstlogo)).BeginInit();
            this.altkaplama.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.youtubelogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sitelogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oyunfotosu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.discordlogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kapatmabutonresmi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.altaalmabutonresmi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.solüstlogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sponsorPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // üstlogo
            // 
            this.üstlogo.BackColor = System.Drawing.Color.Transparent;
            this.üstlogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.üstlogo.Image = ((System.Drawing.Image)(resources.GetObject("üstlogo.Image")));
            this.üstlogo.Location = new System.Drawing.Point(363, -54);
            this.üstlogo.Name = "üstlogo";
            this.üstlogo.Size = new System.Drawing.Size(341, 136);
            this.üstlogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.üstlogo.TabIndex = 1;
            this.üstlogo.TabStop = false;
            // 
            // altkaplama
            // 
            this.altkaplama.BackColor = System.Drawing.Color.Transparent;
            this.altkaplama.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("altkaplama.BackgroundImage")));
            this.altkaplama.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.altkaplama.Controls.Add(this.progressBar1);
            this.altkaplama.Controls.Add(this.youtubelogo);
            this.altkaplama.Controls.Add(this.sitelogo);
            this.altkaplama.Controls.Add(this.oyunfotosu);
            this.altkaplama.Controls.Add(this.gamepassButton);
            this.altkaplama.Controls.Add(this.epicButton);
            this.altkaplama.Controls.Add(this.steamButton);
            this.altkaplama.Controls.Add(this.label1);
            this.altkaplama.Controls.Add(this.Discordbilgiyazı);
            this.altkaplama.Controls.Add(this.discordlogo);
            this.altkaplama.Controls.Add(this.dosyakonumu);
            this.altkaplama.Controls.Add(this.dosyaseç);
            this.altkaplama.Controls.Add(this.oyunaçıklaması);
            this.altkaplama.Controls.Add(this.başlıkaltçizgisi);
            this.altkaplama.Controls.Add(this.Başlık);
            this.altkaplama.Controls.Add(this.logoaltçizgi);
            this.altkaplama.Location = new System.Drawing.Point(0, 33);
            this.altkaplama.Name = "altkaplama";
            this.altkaplama.Size = new System.Drawing.Size(1075, 596);
            this.altkaplama.TabIndex = 4;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(426, 337);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(521, 20);
            this.progressBar1.TabIndex = 15;
            this.progressBar1.Visible = false;
            // 
            // youtubelogo
            // 
            this.youtubelogo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.youtubelogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.youtubelogo.Image = ((System.Drawing.Image)(resources.GetObject("youtubelogo.Image")));
            this.youtubelogo.Location = new System.Drawing.Point(868, 529);
            this.youtubelogo.Name = "youtubelogo";
            this.youtubelogo.Size = new System.Drawing.Size(48, 48);
            this.youtubelogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.youtubelogo.TabIndex = 14;
            this.youtubelogo.TabStop = false;
            this.youtubelogo.Click += new System.EventHandler(this.youtubelogo_Click);
            // 
            // sitelogo
            // 
            this.sitelogo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.sitelogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.sitelogo.Image = Properties.Resources.SolmevoSplash;
            this.sitelogo.Location = new System.Drawing.Point(933, 529);
            this.sitelogo.Name = "sitelogo";
            this.sitelogo.Size = new System.Drawing.Size(48, 48);
            this.sitelogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.sitelogo.TabIndex = 13;
            this.sitelogo.TabStop = false;
            this.sitelogo.Click += new System.EventHandler(this.sitelogo_Click);
            // 
            // oyunfotosu
            // 
            this.oyunfotosu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(49)))), ((int)(((byte)(49)))));
            this.oyunfotosu.Image = ((System.Drawing.Image)(resources.GetObject("oyunfotosu.Image")));
            this.oyunfotosu.Location = new System.Drawing.Point(0, 3);
            this.oyunfotosu.Name = "oyunfotosu";
            this.oyunfotosu.Size = new System.Drawing.Size(357, 590);
            this.oyunfotosu.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.oyunfotosu.TabIndex = 1;
            this.oyunfotosu.TabStop = false;
            // 
            // gamepassButton
            // 
            this.gamepassButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(29)))), ((int)(((byte)(29)))));
            this.gamepassButton.BackgroundImage = Properties.Resources.epic_games;
            this.gamepassButton.FlatAppearance.BorderSize = 0;
            this.gamepassButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gamepassButton.Font = new System.Drawing.Font("Bahnschrift SemiBold", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.gamepassButton.ForeColor = System.Drawing.Color.LightGray;
            this.gamepassButton.Location = new System.Drawing.Point(426, 476);
            this.gamepassButton.Name = "gamepassButton";
            this.gamepassButton.Size = new System.Drawing.Size(591, 35);
            this.gamepassButton.TabIndex = 12;
            this.gamepassButton.Text = "Y  Ü  K  L  E";
            this.gamepassButton.UseVisualStyleBackColor = false;
            this.gamepassButton.Click += new System.EventHandler(this.gamepassButton_Click);
            // 
            // epicButton
            // 
            this.epicButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(29)))), ((int)(((byte)(29)))));
            this.epicButton.BackgroundImage = Properties.Resources.epicyeni;
            this.epicButton.FlatAppearance.BorderSize = 0;
            this.epicButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.epicButton.Font = new System.Drawing.Font("Bahnschrift SemiBold", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.epicButton.ForeColor = System.Drawing.Color.LightGray;
            this.epicButton.Location = new System.Drawing.Point(426, 426);
            this.epicButton.Name = "epicButton";
            this.epicButton.Size = new System.Drawing.Size(591, 35);
            this.epicButton.TabIndex = 11;
            this.epicButton.Text = "Y  Ü  K  L  E";
            this.epicButton.UseVisualStyleBackColor = false;
            this.epicButton.Click += new System.EventHandler(this.epicButton_Click);
            // 
            // steamButton
            // 
            this.steamButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(29)))), ((int)(((byte)(29)))));
            this.steamButton.BackgroundImage = Properties.Resources.steamyeni;
            this.steamButton.FlatAppearance.BorderSize = 0;
            this.steamButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.steamButton.Font = new System.Drawing.Font("Bahnschrift SemiBold", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.steamButton.ForeColor = System.Drawing.Color.LightGray;
            this.steamButton.Location = new System.Drawing.Point(426, 375);
            this.steamButton.Name = "steamButton";
            this.steamButton.Size = new System.Drawing.Size(591, 35);
            this.steamButton.TabIndex = 10;
            this.steamButton.Text = "Y  Ü  K  L  E";
            this.steamButton.UseVisualStyleBackColor = false;
            this.steamButton.Click += new System.EventHandler(this.steamButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Bahnschrift SemiCondensed", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(509, 599);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(571, 38);
            this.label1.TabIndex = 9;
            this.label1.Text = "Bizlere destek olmak isterseniz Discord üzerinden \"ZendeDex\" ile iletişime geçeb" +
    "ilirsiniz. \r\nDiscord sunucumuza yandaki Discord ikonuna tıklayarak katılabilirsi" +
    "niz.";
            // 
            // Discordbilgiyazı
            // 
            this.Discordbilgiyazı.BackColor = System.Drawing.Color.Transparent;
            this.Discordbilgiyazı.Font = new System.Drawing.Font("Bahnschrift SemiCondensed", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Discordbilgiyazı.ForeColor = System.Drawing.Color.White;
            this.Discordbilgiyazı.Location = new System.Drawing.Point(424, 529);
            this.Discordbilgiyazı.Name = "Discordbilgiyazı";
            this.Discordbilgiyazı.Size = new System.Drawing.Size(444, 85);
            this.Discordbilgiyazı.TabIndex = 9;
            this.Discordbilgiyazı.Text = "Yandaki butonlara basarak youtube kanalımıza, sitemize ve discord sunucumuza geli" +
    "rebilirsiniz.";
            // 
            // discordlogo
            // 
            this.discordlogo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.discordlogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.discordlogo.Image = ((System.Drawing.Image)(resources.GetObject("discordlogo.Image")));
            this.discordlogo.Location = new System.Drawing.Point(997, 529);
            this.discordlogo.Name = "discordlogo";
            this.discordlogo.Size = new System.Drawing.Size(48, 48);
            this.discordlogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.discordlogo.TabIndex = 8;
            this.discordlogo.TabStop = false;
            this.discordlogo.Click += new System.EventHandler(this.discordlogo_Click);
            // 
            // dosyakonumu
            // 
            this.dosyakonumu.Location = new System.Drawing.Point(426, 337);
            this.dosyakonumu.Name = "dosyakonumu";
            this.dosyakonumu.Size = new System.Drawing.Size(521, 20);
            this.dosyakonumu.TabIndex = 7;
            this.dosyakonumu.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // dosyaseç
            // 
            this.dosyaseç.Location = new System.Drawing.Point(954, 335);
            this.dosyaseç.Name = "dosyaseç";
            this.dosyaseç.Size = new System.Drawing.Size(88, 23);
            this.dosyaseç.TabIndex = 6;
            this.dosyaseç.Text = "Dosya Seç";
            this.dosyaseç.UseVisualStyleBackColor = true;
            this.dosyaseç.Click += new System.EventHandler(this.dosyaseç_Click);
            // 
            // oyunaçıklaması
            // 
            this.oyunaçıklaması.AutoSize = true;
            this.oyunaçıklaması.BackColor = System.Drawing.Color.Transparent;
            this.oyunaçıklaması.Font = new System.Drawing.Font("Bahnschrift SemiCondensed", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.oyunaçıklaması.ForeColor = System.Drawing.Color.White;
            this.oyunaçıklaması.Location = new System.Drawing.Point(419, 75);
            this.oyunaçıklaması.Name = "oyunaçıklaması";
            this.oyunaçıklaması.Size = new System.Drawing.Size(646, 228);
            this.oyunaçıklaması.TabIndex = 4;
            this.oyunaçıklaması.Text = resources.GetString("oyunaçıklaması.Text");
            // 
            // başlıkaltçizgisi
            // 
            this.başlıkaltçizgisi.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.başlıkaltçizgisi.Location = new System.Drawing.Point(513, 62);
            this.başlıkaltçizgisi.Name = "başlıkaltçizgisi";
            this.başlıkaltçizgisi.Size = new System.Drawing.Size(424, 1);
            this.başlıkaltçizgisi.TabIndex = 3;
            // 
            // Başlık
            // 
            this.Başlık.AutoSize = true;
            this.Başlık.BackColor = System.Drawing.Color.Transparent;
            this.Başlık.Font = new System.Drawing.Font("Bahnschrift SemiCondensed", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Başlık.ForeColor = System.Drawing.Color.White;
            this.Başlık.Location = new System.Drawing.Point(580, 32);
            this.Başlık.Name = "Başlık";
            this.Başlık.Size = new System.Drawing.Size(288, 29);
            this.Başlık.TabIndex = 2;
            this.Başlık.Text = "Türkçe Yama Kurulum Notları";
            this.Başlık.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // logoaltçizgi
            // 
            this.logoaltçizgi.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.logoaltçizgi.Location = new System.Drawing.Point(3, 0);
            this.logoaltçizgi.Name = "logoaltçizgi";
            this.logoaltçizgi.Size = new System.Drawing.Size(1073, 1);
            this.logoaltçizgi.TabIndex = 0;
            // 
            // kapatmabutonresmi
            // 
            this.kapatmabutonresmi.BackColor = System.Drawing.Color.Transparent;
            this.kapatmabutonresmi.Image = ((System.Drawing.Image)(resources.GetObject("kapatmabutonresmi.Image")));
            this.kapatmabutonresmi.Location = new System.Drawing.Point(1037, 6);
            this.kapatmabutonresmi.Name = "kapatmabutonresmi";
            this.kapatmabutonresmi.Size = new System.Drawing.Size(21, 21);
            this.kapatmabutonresmi.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.kapatmabutonresmi.TabIndex = 6;
            this.kapatmabutonresmi.TabStop = false;
            this.kapatmabutonresmi.Click += new System.EventHandler(this.kapatmabutonresmi_Click);
            // 
            // altaalmabutonresmi
            // 
            this.altaalmabutonresmi.BackColor = System.Drawing.Color.Transparent;
            this.altaalmabutonresmi.Image = ((System.Drawing.Image)(resources.GetObject("altaalmabutonresmi.Image")));
            this.altaalmabutonresmi.Location = new System.Drawing.Point(1008, 6);
            this.altaalmabutonresmi.Name = "altaalmabutonresmi";
            this.altaalmabutonresmi.Size = new System.Drawing.Size(21, 21);
            this.altaalmabutonresmi.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.altaalmabutonresmi.TabIndex = 7;
            this.altaalmabutonresmi.TabStop = false;
            this.altaalmabutonresmi.Click += new System.EventHandler(this.altaalmabutonresmi_Click);
            // 
            // solüstlogo
            // 
            this.solüstlogo.Image = ((System.Drawing.Image)(resources.GetObject("solüstlogo.Image")));
            this.solüstlogo.Location = new System.Drawing.Point(-1, -1);
            this.solüstlogo.Name = "solüstlogo";
            this.solüstlogo.Size = new System.Drawing.Size(36, 31);
            this.solüstlogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.solüstlogo.TabIndex = 10;
            this.solüstlogo.TabStop = false;
            // 
            // sponsorPictureBox
            // 
            this.sponsorPictureBox.Location = new System.Drawing.Point(1073, -1);
            this.sponsorPictureBox.Name = "sponsorPictureBox";
            this.sponsorPictureBox.Size = new System.Drawing.Size(266, 627);
            this.sponsorPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.sponsorPictureBox.TabIndex = 11;
            this.sponsorPictureBox.TabStop = false;
            this.sponsorPictureBox.Click += new System.EventHandler(this.sponsorPictureBox_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1340, 625);
            this.ControlBox = false;
            this.Controls.Add(this.sponsorPictureBox);
            this.Controls.Add(this.solüstlogo);
            this.Controls.Add(this.kapatmabutonresmi);
            this.Controls.Add(this.altkaplama);
            this.Controls.Add(this.altaalmabutonresmi);
            this.Controls.Add(this.üstlogo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.üstlogo)).EndInit();
            this.altkaplama.ResumeLayout(false);
            this.altkaplama.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.youtubelogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sitelogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oyunfotosu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.discordlogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kapatmabutonresmi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.altaalmabutonresmi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.solüstlogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sponsorPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #region Designer

        private PictureBox üstlogo;

        /// <summary>
        /// Panel that holds most controls. Its MouseEnter handler is what shrinks the discord and
        /// site logos back to 48×48.
        /// </summary>
        private Panel altkaplama;

        private Panel logoaltçizgi;

        private Label Başlık;

        private Panel başlıkaltçizgisi;

        private Button dosyaseç;

        /// <summary>
        /// Holds the game folder path. oyunKontrol, CopyEmbeddedFiles and PatchAssets all read it
        /// directly.
        /// </summary>
        private TextBox dosyakonumu;

        /// <summary>
        /// Closes the form in place of a title bar button, since the window has no border.
        /// </summary>
        private PictureBox kapatmabutonresmi;

        private PictureBox altaalmabutonresmi;

        private PictureBox discordlogo;

        private Label Discordbilgiyazı;

        private PictureBox solüstlogo;

        private Label oyunaçıklaması;

        /// <summary>
        /// The three install buttons run the same install. Each must keep its Click and hover
        /// wiring in InitializeComponent and Form1_Load.
        /// </summary>
        private Button steamButton;
        private Button gamepassButton;
        private Button epicButton;

        private Label label1;

        private PictureBox youtubelogo;

        private PictureBox sitelogo;

        /// <summary>
        /// Placed at x=1073, right of the 1070-pixel base width, so it shows only after Form1_Load
        /// widens the window.
        /// </summary>
        private PictureBox sponsorPictureBox;

        #endregion

        private PictureBox oyunfotosu;

        /// <summary>
        /// Shown only while PatchAssets runs, on top of the path box. SetProgress only raises its
        /// Value, so each run sets Value back to zero first.
        /// </summary>
        private ProgressBar progressBar1;
    }
}
