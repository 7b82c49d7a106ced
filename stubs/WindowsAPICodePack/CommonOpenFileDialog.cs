// Stand-in for the Windows API Code Pack's CommonOpenFileDialog, which is not served here: only the
// members DaldaDor's Form1 calls. It always picks a folder, through Windows Forms' own
// FolderBrowserDialog (which runs under Mono), as Form1 only uses folder mode.
using System;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public enum CommonFileDialogResult
    {
        None = 0,
        Ok = 1,
        Cancel = 2,
    }

    public class CommonOpenFileDialog : IDisposable
    {
        public bool IsFolderPicker { get; set; }

        /// <summary>Only an existing folder is accepted.</summary>
        public bool EnsureFileExists { get; set; }

        public string FileName { get; private set; }

        public CommonFileDialogResult ShowDialog()
        {
            using (var dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog() != DialogResult.OK || (EnsureFileExists && !Directory.Exists(dialog.SelectedPath)))
                    return CommonFileDialogResult.Cancel;
                FileName = dialog.SelectedPath;
                return CommonFileDialogResult.Ok;
            }
        }

        public void Dispose()
        {
        }
    }
}
