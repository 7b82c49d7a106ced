/*
 * Drives Form1's private link code by reflection against a LinkList server on loopback: GetLinks
 * picks one zero-based line of the served list, a line of that list sets the sponsor image and the
 * window width, and OpenLink lets the non-http texts tried here pass without error.
 */
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace DaldaDor.Tests
{
    public class LinkTests
    {
        [Fact]
        public void GetLinksReadsTheZeroBasedLine()
        {
            using (var list = new LinkList("zero\none\ntwo"))
            using (var form = Ui.Start(out _))
            {
                string Line(string url, int number)
                {
                    // GetLinks returns a task, so the message loop is pumped until it finishes
                    // before its result is read.
                    var task = (Task<string>)Ui.Call(form, "GetLinks", url, number);
                    Ui.Pump(() => task.IsCompleted);
                    return task.Result;
                }
                Assert.Equal("zero", Line(list.Root + "links.txt", 0));
                Assert.Equal("two", Line(list.Root + "links.txt", 2));
                // Three lines give indexes 0 to 2, so 3 is past the end and yields null.
                Assert.Null(Line(list.Root + "links.txt", 3));

                string failed = "";
                // LinkList answers missing.txt with 404; Answering closes the single error box and
                // returns its text.
                var messages = Ui.Answering(() => failed = Line(list.Root + "missing.txt", 0));
                Assert.Null(failed);
                Assert.StartsWith("Link çekme hatası: ", Assert.Single(messages));
            }
        }

        [Fact]
        public void SponsorImageWidensTheWindow()
        {
            using (new LinkList())
            using (var form = Ui.Start(out var messages))
            {
                Assert.Empty(messages);
                Assert.Equal(1340, form.Width);
                Assert.Equal(new System.Drawing.Size(266, 627), Ui.Get<PictureBox>(form, "sponsorPictureBox").Image.Size);
            }

            // Only the fourth line, index 3, names a file the server lacks, so no image loads and
            // the window is 270 pixels narrower.
            using (new LinkList("{root}0\n{root}1\n{root}2\n{root}missing.png\n"))
            using (var form = Ui.Start(out var messages))
            {
                Assert.StartsWith("Sponsor görseli yüklenemedi: ", Assert.Single(messages));
                Assert.Equal(1070, form.Width);
                Assert.Null(Ui.Get<PictureBox>(form, "sponsorPictureBox").Image);
            }
        }

        [Fact]
        public void OpenLinkLeavesOtherTextAlone()
        {
            // The target is null because OpenLink is called as a static method; none of these
            // texts may throw.
            foreach (var text in new[] { null, "", "  ", "discord.gg/abc", "ftp://127.0.0.1/x", "file:///etc/passwd" })
                Ui.Call(null, "OpenLink", text);
            // An http link does reach the shell, which Mono on Linux cannot use to open it.
            Assert.Throws<TargetInvocationException>(() => Ui.Call(null, "OpenLink", "http://127.0.0.1:9/"));
        }
    }
}
