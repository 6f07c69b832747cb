// Stand-in for Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog (the Windows shell folder picker):
// only the members the program uses; the folder is chosen in WinForms' own FolderBrowserDialog.
using System;
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public enum CommonFileDialogResult
    {
        Ok = 1,
        Cancel = 2,
    }

    public class CommonOpenFileDialog : IDisposable
    {
        private readonly FolderBrowserDialog dialog = new FolderBrowserDialog();

        public bool IsFolderPicker { get; set; }
        public bool Multiselect { get; set; }
        public bool RestoreDirectory { get; set; }

        /// <summary>The chosen folder, set when ShowDialog returns Ok.</summary>
        public string FileName { get; private set; }

        public CommonFileDialogResult ShowDialog()
        {
            // Mono's dialog also returns OK when no folder is selected; the shell picker can't, so that is Cancel.
            if (dialog.ShowDialog() != DialogResult.OK || string.IsNullOrEmpty(dialog.SelectedPath)) return CommonFileDialogResult.Cancel;
            FileName = dialog.SelectedPath;
            return CommonFileDialogResult.Ok;
        }

        public void Dispose() => dialog.Dispose();
    }
}
