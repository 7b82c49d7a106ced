/*
 * Checks Form1 once it has loaded: its title, the folder box filled with the working directory,
 * dragging the window with the mouse, the hover border on the Steam button, and the picture boxes
 * that minimize and close it.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DaldaDor.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartsWithTitleAndWorkingDirectory()
        {
            using (new LinkList())
            using (var form = Ui.Start(out _))
            {
                Assert.Equal("DAVE THE DIVER Türkçe Yama V1", form.Text);
                Assert.Equal(Directory.GetCurrentDirectory(), Ui.Get<TextBox>(form, "dosyakonumu").Text);
            }
        }

        [Fact]
        public void DragsMinimizesAndCloses()
        {
            using (new LinkList())
            using (var form = Ui.Start(out _))
            {
                form.Location = new Point(100, 100);
                // Pressing at (10,10) and moving to (30,25) with the left button held shifts the
                // form by (20,15), from (100,100) to (120,115).
                Ui.Raise(form, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                Ui.Raise(form, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 30, 25, 0));
                Assert.Equal(new Point(120, 115), form.Location);
                Ui.Raise(form, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 30, 25, 0));
                // Once the button is released, moves no longer drag, so the location stays put.
                Ui.Raise(form, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 60, 60, 0));
                Assert.Equal(new Point(120, 115), form.Location);

                var steam = Ui.Get<Button>(form, "steamButton");
                Ui.Raise(steam, "OnMouseEnter", System.EventArgs.Empty);
                Assert.Equal(1, steam.FlatAppearance.BorderSize);
                Ui.Raise(steam, "OnMouseLeave", System.EventArgs.Empty);
                Assert.Equal(0, steam.FlatAppearance.BorderSize);

                Ui.Raise(Ui.Get<PictureBox>(form, "altaalmabutonresmi"), "OnClick", System.EventArgs.Empty);
                // The window may only report itself minimized after later messages are handled, so
                // the loop is pumped for up to three seconds first.
                Ui.Pump(() => form.WindowState == FormWindowState.Minimized, 3000);
                Assert.Equal(FormWindowState.Minimized, form.WindowState);
                Ui.Raise(Ui.Get<PictureBox>(form, "kapatmabutonresmi"), "OnClick", System.EventArgs.Empty);
                Assert.True(form.IsDisposed);
            }
        }
    }
}
