using System;
using System.Windows.Forms;

namespace IxraFen.FolderSelect
{
    /// <summary>
    /// 選擇文件夾的對話框. FileName is the chosen folder's full path.
    /// </summary>
    public class FolderSelectDialog
    {
        public string Title = "";
        public string InitialDirectory = "";
        public string FileName = "";

        /// <summary>
        /// True when a folder was chosen; FileName then holds it.
        /// </summary>
        public bool ShowDialog()
        {
            using (FolderBrowserDialog _Dialog = new FolderBrowserDialog())
            {
                _Dialog.Description = Title;
                _Dialog.SelectedPath = InitialDirectory;

                if (_Dialog.ShowDialog() != DialogResult.OK)
                    return false;

                FileName = _Dialog.SelectedPath;
                return true;
            }
        }
    }
}
