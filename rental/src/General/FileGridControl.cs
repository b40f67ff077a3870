/*
 * Lists the files stored for one record in a grid and lets the user import, open, delete and save
 * copies of them. LoadFile builds Path from a stored root setting, or the application's image
 * path, plus Key, then fills a DataTable that the grid shows through a DataView. The file and
 * folder import buttons pass paths to CopyFiles, which copies them into Path and reloads the list.
 * Open, delete and save-as act on the grid's selected row through its full-path column. LoadFile
 * must run before CopyFiles or SaveKeyInfoFile, because those use Path. _SelectPath is shared by
 * all three dialogs.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;

namespace rental.General
{
    /// <summary>
    /// Shows the files kept under the storage root in a subfolder named by Key, and copies files in
    /// and out of it.
    /// </summary>
    public class FileGridControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Folder the next dialog starts in. It stays empty until a dialog first succeeds, so the
        /// dialogs open at their default folder until then.
        /// </summary>
        private string _SelectPath = "";

        /// <summary>
        /// Folder that is listed and copied into. It is null until LoadFile or Clear sets it, and
        /// LoadFile recomputes it on every call.
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// Subfolder name under the storage root. RefreshFile passes it back to LoadFile to rebuild
        /// the same list.
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// One row per listed file. The grid reads it through a DataView, so clearing or adding
        /// rows here changes what the grid shows.
        /// </summary>
        private DataTable _FileDataTable = new DataTable();
        private memdb.controls.grid aMainGrid;
        private System.ComponentModel.IContainer components = null;

        public FileGridControl()
        {
            // This must run first, because it creates aMainGrid, which the lines below use.
            this.InitializeComponent();

            _FileDataTable.Columns.Add("filename", typeof(string));
            // Holds the full path used by open, delete and save-as. It is not shown as a grid
            // column.
            _FileDataTable.Columns.Add("filepath", typeof(string));
            _FileDataTable.Columns.Add("filetype", typeof(string));
            // Holds kilobytes rather than bytes, as computed in LoadFile, which matches the column
            // header below.
            _FileDataTable.Columns.Add("filesize", typeof(Int64));
            _FileDataTable.Columns.Add("filedate", typeof(DateTime));

            // The grid columns are declared between StartAddColumn and EndAddColumn. Only four of
            // the five table columns get one.
            aMainGrid.SetDataTable(new DataView(_FileDataTable));
            aMainGrid.StartAddColumn();
            aMainGrid.AddColumn("名稱", "filename", 250);
            aMainGrid.AddColumn("類別", "filetype", 80);
            // The "n0" format shows the KB count with digit grouping and no decimals, so 2048
            // shows as 2,048.
            aMainGrid.AddColumn("大小 (KB)", "filesize", 100, typeof(Int64), DataGridViewContentAlignment.MiddleRight, "n0");
            // Only the day is shown, so the time part of LastWriteTime is hidden.
            aMainGrid.AddColumn("日期", "filedate", 120, typeof(DateTime), DataGridViewContentAlignment.MiddleCenter, "yyyy/MM/dd");
            
            aMainGrid.EndAddColumn();
        }

        public void Clear()
        {
            // Clearing Path also disables SaveKeyInfoFile until LoadFile is called again.
            this.Key = "";
            this.Path = "";
            // _SelectPath is kept, so dialogs still open in the last folder used.
            _FileDataTable.Rows.Clear();
        }

        /// <summary>
        /// Returns true for files to skip. LoadFile and CopyFiles both use it, so an ignored type
        /// is neither listed nor imported. For example, "Setup.EXE" gives Extension ".EXE", which
        /// becomes "EXE" and matches "exe" ignoring case, so it returns true. "photo.tar.gz" gives
        /// ".gz", so it returns false.
        /// </summary>
        private Boolean CheckIgnoreFile(System.IO.FileInfo pInfo)
        {
            Boolean aResult = false;

            // The dot is removed before comparing. Files with no extension are skipped, along with
            // code, exe and dll files, all compared case-insensitively.
            if (String.IsNullOrEmpty(pInfo.Extension.Replace(".", "").Trim())) aResult = true;
            if (String.Compare("code", pInfo.Extension.Replace(".", "").Trim(), true) == 0) aResult = true;
            if (String.Compare("exe", pInfo.Extension.Replace(".", "").Trim(), true) == 0) aResult = true;
            if (String.Compare("dll", pInfo.Extension.Replace(".", "").Trim(), true) == 0) aResult = true;

            // Matches the whole file name, not the extension.
            if(String.Compare("thumb.db", pInfo.Name.Trim(), true) == 0) aResult = true;
            
            return aResult;
        }

        /// <summary>
        /// Sets Key, recomputes Path, and rebuilds the table from the files on disk.
        /// </summary>
        public void LoadFile(String pKey)
        {
            this.Key = pKey;
            // An empty result falls back to the application's "image" path below.
            String aTemplatePath = Common.GetRegisterValue("Path", "flat-image", "");

            if(!String.IsNullOrEmpty(aTemplatePath))
            {
                this.Path = aTemplatePath;
            }
            else
            {
                this.Path = Common.GetAppPath("image");
            }

            // With an empty Key, Path stays at the storage root, so the whole root is listed.
            this.Path = System.IO.Path.Combine(this.Path, this.Key);

            try
            {
                // Done inside the try so each reload starts from an empty table, even if the
                // folder cannot be read.
                _FileDataTable.Rows.Clear();

                // Opening a record for the first time creates its folder, so later copies have a
                // target.
                if(!Directory.Exists(this.Path)) Directory.CreateDirectory(this.Path);

                // Files in subfolders are listed too, but imports only ever copy into the top
                // level of Path.
                foreach (String aItem in Directory.GetFiles(this.Path, "*.*", SearchOption.AllDirectories))
                {
                    FileInfo aInfo = new FileInfo(aItem);

                    if (CheckIgnoreFile(aInfo))
                    {
                        continue;
                    }

                    DataRow aRow = _FileDataTable.NewRow();
                    
                    aRow["filename"] = aInfo.Name;
                    // The full path from GetFiles, which OpenFile, delete and save-as read back
                    // from the selected row.
                    aRow["filepath"] = aItem;
                    // The type is stored without the dot, so "a.jpg" shows "jpg".
                    aRow["filetype"] = aInfo.Extension.Replace(".","");
                    // Integer division truncates toward zero, so 1500 bytes shows as 1 KB and any
                    // file under 1024 bytes shows as 0.
                    aRow["filesize"] = aInfo.Length / 1024;
                    aRow["filedate"] = aInfo.LastWriteTime;

                    _FileDataTable.Rows.Add(aRow);
                }
            }
            catch(Exception ex)
            {
                // Rows added before the failure stay in the table, so the grid can be partly
                // filled.
                Common.ShowMessage(String.Format("發生錯誤！沒法開啟路徑: {0}\r\n{1}", this.Path, ex.Message), IxraFen.General.Message.MessageType.Error);
            }
                
        }
        
        /// <summary>
        /// 儲存一個新檔案來指出資料夾中有內容
        /// </summary>
        public void SaveKeyInfoFile(String pFileName)
        {
            // Path is empty until LoadFile runs, and again after Clear, so nothing is written in
            // those states.
            if (String.IsNullOrEmpty(this.Path)) return;

            // pFileName is taken relative to the record's folder, so a bare name lands at the top
            // level of Path.
            String aFullName = System.IO.Path.Combine(this.Path, pFileName);
            
            // This is skipped when a folder with that name already exists. Otherwise
            // FileInfo.Create replaces any existing file with an empty one.
            if (!Directory.Exists(aFullName))
            {
                FileInfo aInfo = new FileInfo(aFullName);

                // Create returns an open stream, so Close releases the handle before the file is
                // used again.
                aInfo.Create().Close();
            }
        }

        /// <summary>
        /// Because it goes through LoadFile, the root setting is read again, so Path can change if
        /// that setting has changed.
        /// </summary>
        public void RefreshFile()
        {
            this.LoadFile(this.Key);
        }

        /// <summary>
        /// Copies each given file into Path and then reports how many were copied. The wait cursor
        /// is restored at the end, because per-file errors are caught inside the loop and do not
        /// escape it.
        /// </summary>
        public void CopyFiles(String[] pFileList)
        {
            this.Cursor = Cursors.WaitCursor;

            int aCopyCount = 0;

            foreach (String aFilePath in pFileList)
            {
                FileInfo aInfo = new FileInfo(aFilePath);
                // The target name is built before the ignore check, so the error message below can
                // name it.
                String aNewFullName = System.IO.Path.Combine(this.Path, aInfo.Name);

                if (CheckIgnoreFile(aInfo))
                {
                    continue;
                }

                try
                {
                    // Missing sources are skipped without a message and are not counted.
                    if (aInfo.Exists)
                    {
                        // Files are copied flat by name and silently overwrite a same-named file
                        // already in Path. This relies on LoadFile having set Path first.
                        aInfo.CopyTo(aNewFullName, true);

                        aCopyCount++;
                    }
                }
                catch (Exception ex)
                {
                    // A failure on one file is reported, and the loop carries on with the rest.
                    Common.ShowMessage(String.Format("發生錯誤！{0}\r\n{1}", aNewFullName, ex.Message), IxraFen.General.Message.MessageType.Error);
                }
            }

            // The count includes only files that were actually copied. Skipped, missing and failed
            // files are left out.
            Common.ShowMessage(String.Format("{0} 檔案已經複製。", aCopyCount), IxraFen.General.Message.MessageType.Information);

            // The table is reloaded so the new files appear in the grid.
            this.RefreshFile();

            this.Cursor = Cursors.Default;
        }
        
        /// <summary>
        /// Opens the selected row's file. With no row selected, nothing happens apart from the
        /// cursor change.
        /// </summary>
        public void OpenFile()
        {
            this.Cursor = Cursors.WaitCursor;

            DataRow aRow = aMainGrid.GetDataRow();

            if (aRow != null)
            {
                String aFullName = aRow["filepath"].ToString();

                // The file may have been removed since the list was loaded, so it is checked again
                // before being opened with its associated program.
                try
                {
                    // Process.Start opens the path with the program the system associates with its
                    // extension.
                    if (File.Exists(aFullName)) System.Diagnostics.Process.Start(aFullName);
                }
                catch (Exception ex)
                {
                    Common.ShowMessage(String.Format("發生錯誤！{0}\r\n{1}", aFullName, ex.Message), IxraFen.General.Message.MessageType.Error);
                }
            }

            this.Cursor = Cursors.Default;
        }

        private void aAddFile_Click(object sender, EventArgs e)
        {
            // CheckFileExists stops the dialog from returning names that do not exist, and
            // Multiselect lets several files be copied in one pass.
            OpenFileDialog aOpenDialog = new OpenFileDialog();

            aOpenDialog.Filter = "All Files (*.*)|*.*";
            aOpenDialog.CheckFileExists = true;
            aOpenDialog.Multiselect = true;

            if (!String.IsNullOrEmpty(_SelectPath)) aOpenDialog.InitialDirectory = _SelectPath;

            if (aOpenDialog.ShowDialog() == DialogResult.OK)
            {
                // The files are copied before _SelectPath changes, so a failed copy still updates
                // the starting folder.
                CopyFiles(aOpenDialog.FileNames);

                // The folder of the first chosen file becomes the starting folder for all three
                // dialogs.
                if (aOpenDialog.FileNames.Length > 0) _SelectPath = (new FileInfo(aOpenDialog.FileNames[0])).DirectoryName;
            }
        }

        private void aAddFolder_Click(object sender, EventArgs e)
        {
            // ShowDialog returns a bool here, and FileName holds the chosen folder's path.
            IxraFen.FolderSelect.FolderSelectDialog aFolderDialog = new IxraFen.FolderSelect.FolderSelectDialog();

            aFolderDialog.Title = "請選擇文件夾";

            if (!String.IsNullOrEmpty(_SelectPath)) aFolderDialog.InitialDirectory = _SelectPath;

            if (aFolderDialog.ShowDialog())
            {
                // Only top-level files are imported. Subfolders of the chosen folder are ignored.
                CopyFiles(Directory.GetFiles(aFolderDialog.FileName, "*.*", SearchOption.TopDirectoryOnly));

                _SelectPath = aFolderDialog.FileName;
            }
        }

        private void aOpenFile_Click(object sender, EventArgs e)
        {
            this.OpenFile();
        }

        /// <summary>
        /// Deletes the selected file after a confirmation. If the file is already gone, nothing is
        /// asked and the list is not refreshed, so the stale row stays.
        /// </summary>
        private void aDeleteFile_Click(object sender, EventArgs e)
        {
            DataRow aRow = aMainGrid.GetDataRow();

            if (aRow != null)
            {
                String aFullName = aRow["filepath"].ToString();
                String aFileName = aRow["filename"].ToString();

                if (File.Exists(aFullName))
                {
                    // Only an OK answer from the confirm message goes ahead with the delete.
                    if (Common.ShowMessage(String.Format("是否確定刪除檔案？\r\n{0}", aFileName), IxraFen.General.Message.MessageType.Confirm) == DialogResult.OK)
                    {
                        try
                        {
                            File.Delete(aFullName);

                            // The list is refreshed only when the delete succeeds.
                            RefreshFile();
                        }
                        catch(Exception ex)
                        {
                            Common.ShowMessage(String.Format("發生錯誤！{0}\r\n{1}", aFullName, ex.Message), IxraFen.General.Message.MessageType.Error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the selected file into a chosen folder under the same name. The user is asked
        /// before an existing file there is overwritten.
        /// </summary>
        private void aSaveAsFile_Click(object sender, EventArgs e)
        {
            DataRow aRow = aMainGrid.GetDataRow();

            if (aRow != null)
            {
                String aFullName = aRow["filepath"].ToString();

                if (File.Exists(aFullName))
                {
                    IxraFen.FolderSelect.FolderSelectDialog aFolderDialog = new IxraFen.FolderSelect.FolderSelectDialog();

                    aFolderDialog.Title = "請選擇文件夾";

                    if (!String.IsNullOrEmpty(_SelectPath)) aFolderDialog.InitialDirectory = _SelectPath;

                    if (aFolderDialog.ShowDialog())
                    {
                        FileInfo aInfo = new FileInfo(aFullName);
                        // Only the file name is kept, so a file listed from a subfolder of Path is
                        // saved directly in the chosen folder.
                        string aNewFullName = System.IO.Path.Combine(aFolderDialog.FileName, aInfo.Name);

                        try
                        {
                            bool aResult = true;

                            if (File.Exists(aNewFullName))
                            {
                                // Declining the prompt skips the copy, but the chosen folder is
                                // still remembered below.
                                if (!(Common.ShowMessage("檔案已存在！是否覆蓋現有檔案？", IxraFen.General.Message.MessageType.Confirm) == DialogResult.OK))
                                {
                                    aResult = false;
                                }
                            }

                            if (aResult)
                            {
                                // The overwrite flag is reached only when no file existed or the
                                // user agreed to replace it.
                                aInfo.CopyTo(aNewFullName, true);

                                Common.ShowMessage(String.Format("檔案已儲存至︰\r\n{0}", aNewFullName), IxraFen.General.Message.MessageType.Information);
                            }
                        }
                        catch (Exception ex)
                        {
                            Common.ShowMessage(String.Format("發生錯誤！{0}\r\n{1}", aNewFullName, ex.Message), IxraFen.General.Message.MessageType.Error);
                        }

                        // This runs even when the copy was declined or failed.
                        _SelectPath = aFolderDialog.FileName;
                    }
                }
            }
        }

        /// <summary>
        /// Clicking a row opens its file, just like the open button.
        /// </summary>
        private void aMainGrid_DataRowClicked(object sender, EventArgs e)
        {
            this.OpenFile();
        }
        
        #region "Auto-Generate"

        /// <summary>
        /// Releases the designer components along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the full-size grid and a 40-pixel bottom panel of five buttons, and wires each
        /// button to its click handler. The grid is added before the panel, so the bottom-docked
        /// panel takes its strip first and the fill-docked grid takes the space left over.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileGridControl));
            this.aMainGrid = new memdb.controls.grid();
            this.aCommandPanel = new System.Windows.Forms.Panel();
            this.aSaveAsFile = new memdb.controls.button();
            this.aDeleteFile = new memdb.controls.button();
            this.aOpenFile = new memdb.controls.button();
            this.aAddFolder = new memdb.controls.button();
            this.aAddFile = new memdb.controls.button();
            this.aCommandPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // aMainGrid
            // 
            this.aMainGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aMainGrid.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.aMainGrid.Location = new System.Drawing.Point(0, 0);
            this.aMainGrid.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.aMainGrid.Name = "aMainGrid";
            this.aMainGrid.ShowGroupingColor = false;
            this.aMainGrid.Size = new System.Drawing.Size(724, 336);
            this.aMainGrid.TabIndex = 0;
            this.aMainGrid.DataRowClicked += new System.EventHandler(this.aMainGrid_DataRowClicked);
            // 
            // aCommandPanel
            // 
            this.aCommandPanel.Controls.Add(this.aSaveAsFile);
            this.aCommandPanel.Controls.Add(this.aDeleteFile);
            this.aCommandPanel.Controls.Add(this.aOpenFile);
            this.aCommandPanel.Controls.Add(this.aAddFolder);
            this.aCommandPanel.Controls.Add(this.aAddFile);
            this.aCommandPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.aCommandPanel.Location = new System.Drawing.Point(0, 336);
            this.aCommandPanel.Name = "aCommandPanel";
            this.aCommandPanel.Size = new System.Drawing.Size(724, 40);
            this.aCommandPanel.TabIndex = 1;
            // 
            // aSaveAsFile
            // 
            this.aSaveAsFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aSaveAsFile.BackgroundImage")));
            this.aSaveAsFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aSaveAsFile.Caption = "另存檔案";
            this.aSaveAsFile.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aSaveAsFile.Font = new System.Drawing.Font("Microsoft JhengHei UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aSaveAsFile.ImageIndex = 1;
            this.aSaveAsFile.Key = null;
            this.aSaveAsFile.Location = new System.Drawing.Point(460, 5);
            this.aSaveAsFile.Name = "aSaveAsFile";
            this.aSaveAsFile.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aSaveAsFile.Size = new System.Drawing.Size(99, 30);
            this.aSaveAsFile.TabIndex = 4;
            this.aSaveAsFile.Text = "另存檔案";
            this.aSaveAsFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.aSaveAsFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.aSaveAsFile.UseVisualStyleBackColor = false;
            this.aSaveAsFile.WidthCount = 1;
            this.aSaveAsFile.Click += new System.EventHandler(this.aSaveAsFile_Click);
            // 
            // aDeleteFile
            // 
            this.aDeleteFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aDeleteFile.BackgroundImage")));
            this.aDeleteFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aDeleteFile.Caption = "刪除檔案";
            this.aDeleteFile.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aDeleteFile.Font = new System.Drawing.Font("Microsoft JhengHei UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aDeleteFile.ImageIndex = 1;
            this.aDeleteFile.Key = null;
            this.aDeleteFile.Location = new System.Drawing.Point(355, 5);
            this.aDeleteFile.Name = "aDeleteFile";
            this.aDeleteFile.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aDeleteFile.Size = new System.Drawing.Size(99, 30);
            this.aDeleteFile.TabIndex = 3;
            this.aDeleteFile.Text = "刪除檔案";
            this.aDeleteFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.aDeleteFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.aDeleteFile.UseVisualStyleBackColor = false;
            this.aDeleteFile.WidthCount = 1;
            this.aDeleteFile.Click += new System.EventHandler(this.aDeleteFile_Click);
            // 
            // aOpenFile
            // 
            this.aOpenFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aOpenFile.BackgroundImage")));
            this.aOpenFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aOpenFile.Caption = "開啟檔案";
            this.aOpenFile.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aOpenFile.Font = new System.Drawing.Font("Microsoft JhengHei UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aOpenFile.ImageIndex = 1;
            this.aOpenFile.Key = null;
            this.aOpenFile.Location = new System.Drawing.Point(250, 5);
            this.aOpenFile.Name = "aOpenFile";
            this.aOpenFile.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aOpenFile.Size = new System.Drawing.Size(99, 30);
            this.aOpenFile.TabIndex = 2;
            this.aOpenFile.Text = "開啟檔案";
            this.aOpenFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.aOpenFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.aOpenFile.UseVisualStyleBackColor = false;
            this.aOpenFile.WidthCount = 1;
            this.aOpenFile.Click += new System.EventHandler(this.aOpenFile_Click);
            // 
            // aAddFolder
            // 
            this.aAddFolder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aAddFolder.BackgroundImage")));
            this.aAddFolder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aAddFolder.Caption = "匯入文件夾";
            this.aAddFolder.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aAddFolder.Font = new System.Drawing.Font("Microsoft JhengHei UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aAddFolder.ImageIndex = 1;
            this.aAddFolder.Key = null;
            this.aAddFolder.Location = new System.Drawing.Point(109, 5);
            this.aAddFolder.Name = "aAddFolder";
            this.aAddFolder.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aAddFolder.Size = new System.Drawing.Size(125, 30);
            this.aAddFolder.TabIndex = 1;
            this.aAddFolder.Text = "匯入文件夾";
            this.aAddFolder.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.aAddFolder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.aAddFolder.UseVisualStyleBackColor = false;
            this.aAddFolder.WidthCount = 1;
            this.aAddFolder.Click += new System.EventHandler(this.aAddFolder_Click);
            // 
            // aAddFile
            // 
            this.aAddFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aAddFile.BackgroundImage")));
            this.aAddFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aAddFile.Caption = "新增檔案";
            this.aAddFile.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aAddFile.Font = new System.Drawing.Font("Microsoft JhengHei UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aAddFile.ImageIndex = 1;
            this.aAddFile.Key = null;
            this.aAddFile.Location = new System.Drawing.Point(4, 5);
            this.aAddFile.Name = "aAddFile";
            this.aAddFile.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aAddFile.Size = new System.Drawing.Size(99, 30);
            this.aAddFile.TabIndex = 0;
            this.aAddFile.Text = "新增檔案";
            this.aAddFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.aAddFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.aAddFile.UseVisualStyleBackColor = false;
            this.aAddFile.WidthCount = 1;
            this.aAddFile.Click += new System.EventHandler(this.aAddFile_Click);
            // 
            // FileGridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aMainGrid);
            this.Controls.Add(this.aCommandPanel);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FileGridControl";
            this.Size = new System.Drawing.Size(724, 376);
            this.aCommandPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Designer-created button panel and buttons, set up in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Panel aCommandPanel;
        private memdb.controls.button aSaveAsFile;
        private memdb.controls.button aDeleteFile;
        private memdb.controls.button aOpenFile;
        private memdb.controls.button aAddFolder;
        private memdb.controls.button aAddFile;
     }
}
