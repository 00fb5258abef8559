namespace Cyvotra.ShowStrings {
    using System;
    
    public partial class MainForm : System.Windows.Forms.Form {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItemFile;
        private System.Windows.Forms.MenuItem menuItemFileOpen;
        private System.Windows.Forms.MenuItem menuItemFileSeparator;
        private System.Windows.Forms.MenuItem menuItemFileExit;
        private System.Windows.Forms.MenuItem menuItemEdit;
        private System.Windows.Forms.MenuItem menuItemEditCopy;
        private System.Windows.Forms.MenuItem menuItemEditSeparator1;
        private System.Windows.Forms.MenuItem menuItemEditSelectAll;
        private System.Windows.Forms.MenuItem menuItemEditSeparator2;
        private System.Windows.Forms.MenuItem menuItemEditFind;
        private System.Windows.Forms.MenuItem menuItemEditFindAgain;
        private System.Windows.Forms.MenuItem menuItemView;
        private System.Windows.Forms.MenuItem menuItemViewRemoveSpaces;
        private System.Windows.Forms.MenuItem menuItemHelp;
        private System.Windows.Forms.MenuItem menuItemHelpHelp;
        private System.Windows.Forms.MenuItem menuItemHelpSeparator1;
        private System.Windows.Forms.MenuItem menuItemHelpSupport;
        private System.Windows.Forms.MenuItem menuItemHelpSeparator2;
        private System.Windows.Forms.MenuItem menuItemHelpAbout;
        /// <summary>
        /// Set to the largest int so the box accepts a whole loaded file rather than the default
        /// limit.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxMain;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelMain;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelFind;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelLoc;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelStatus;
        private System.Windows.Forms.MenuItem menuItemHelpRegister;
        private System.Windows.Forms.MenuItem menuItemHelpSeparator3;
        /// <summary>
        /// Reports progress and accepts cancellation; its DoWork, ProgressChanged and
        /// RunWorkerCompleted handlers are in MainForm.cs, and the last two run on the UI thread.
        /// </summary>
        private System.ComponentModel.BackgroundWorker worker;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The designer container owns the menu and other components created against it, so
            // disposing it releases them along with the form.
            if ((disposing && (components != null))) {
                components.Dispose();
            }
            // Runs whether or not the container was present, so the base form always tears down
            // its own handle and controls.
            base.Dispose(disposing);
        }
        
        #region Windows Form Designer generated code
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
            this.menuItemFile = new System.Windows.Forms.MenuItem();
            this.menuItemFileOpen = new System.Windows.Forms.MenuItem();
            this.menuItemFileSeparator = new System.Windows.Forms.MenuItem();
            this.menuItemFileExit = new System.Windows.Forms.MenuItem();
            this.menuItemEdit = new System.Windows.Forms.MenuItem();
            this.menuItemEditCopy = new System.Windows.Forms.MenuItem();
            this.menuItemEditSeparator1 = new System.Windows.Forms.MenuItem();
            this.menuItemEditSelectAll = new System.Windows.Forms.MenuItem();
            this.menuItemEditSeparator2 = new System.Windows.Forms.MenuItem();
            this.menuItemEditFind = new System.Windows.Forms.MenuItem();
            this.menuItemEditFindAgain = new System.Windows.Forms.MenuItem();
            this.menuItemView = new System.Windows.Forms.MenuItem();
            this.menuItemViewRemoveSpaces = new System.Windows.Forms.MenuItem();
            this.menuItemHelp = new System.Windows.Forms.MenuItem();
            this.menuItemHelpHelp = new System.Windows.Forms.MenuItem();
            this.menuItemHelpSeparator1 = new System.Windows.Forms.MenuItem();
            this.menuItemHelpSupport = new System.Windows.Forms.MenuItem();
            this.menuItemHelpSeparator2 = new System.Windows.Forms.MenuItem();
            this.menuItemHelpRegister = new System.Windows.Forms.MenuItem();
            this.menuItemHelpSeparator3 = new System.Windows.Forms.MenuItem();
            this.menuItemHelpAbout = new System.Windows.Forms.MenuItem();
            this.textBoxMain = new System.Windows.Forms.TextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelMain = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelFind = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelLoc = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.worker = new System.ComponentModel.BackgroundWorker();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                    this.menuItemFile,
                    this.menuItemEdit,
                    this.menuItemView,
                    this.menuItemHelp});
            // 
            // menuItemFile
            // 
            this.menuItemFile.Index = 0;
            this.menuItemFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                    this.menuItemFileOpen,
                    this.menuItemFileSeparator,
                    this.menuItemFileExit});
            this.menuItemFile.Text = "File";
            // 
            // menuItemFileOpen
            // 
            this.menuItemFileOpen.Index = 0;
            this.menuItemFileOpen.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
            this.menuItemFileOpen.Text = "Open";
            this.menuItemFileOpen.Click += new System.EventHandler(this.menuItemFileOpen_Click);
            // 
            // menuItemFileSeparator
            // 
            this.menuItemFileSeparator.Index = 1;
            this.menuItemFileSeparator.Text = "-";
            // 
            // menuItemFileExit
            // 
            this.menuItemFileExit.Index = 2;
            this.menuItemFileExit.Text = "Exit";
            this.menuItemFileExit.Click += new System.EventHandler(this.menuItemFileExit_Click);
            // 
            // menuItemEdit
            // 
            this.menuItemEdit.Index = 1;
            this.menuItemEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                    this.menuItemEditCopy,
                    this.menuItemEditSeparator1,
                    this.menuItemEditSelectAll,
                    this.menuItemEditSeparator2,
                    this.menuItemEditFind,
                    this.menuItemEditFindAgain});
            this.menuItemEdit.Text = "Edit";
            // 
            // menuItemEditCopy
            // 
            this.menuItemEditCopy.Index = 0;
            this.menuItemEditCopy.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
            this.menuItemEditCopy.Text = "Copy";
            this.menuItemEditCopy.Click += new System.EventHandler(this.menuItemEditCopy_Click);
            // 
            // menuItemEditSeparator1
            // 
            this.menuItemEditSeparator1.Index = 1;
            this.menuItemEditSeparator1.Text = "-";
            // 
            // menuItemEditSelectAll
            // 
            this.menuItemEditSelectAll.Index = 2;
            this.menuItemEditSelectAll.Shortcut = System.Windows.Forms.Shortcut.CtrlA;
            this.menuItemEditSelectAll.Text = "Select All";
            this.menuItemEditSelectAll.Click += new System.EventHandler(this.menuItemEditSelectAll_Click);
            // 
            // menuItemEditSeparator2
            // 
            this.menuItemEditSeparator2.Index = 3;
            this.menuItemEditSeparator2.Text = "-";
            // 
            // menuItemEditFind
            // 
            this.menuItemEditFind.Index = 4;
            this.menuItemEditFind.Shortcut = System.Windows.Forms.Shortcut.CtrlF;
            this.menuItemEditFind.Text = "Find...";
            this.menuItemEditFind.Click += new System.EventHandler(this.menuItemEditFind_Click);
            // 
            // menuItemEditFindAgain
            // 
            this.menuItemEditFindAgain.Index = 5;
            this.menuItemEditFindAgain.Shortcut = System.Windows.Forms.Shortcut.F3;
            this.menuItemEditFindAgain.Text = "Find Again...";
            this.menuItemEditFindAgain.Click += new System.EventHandler(this.menuItemEditFindAgain_Click);
            // 
            // menuItemView
            // 
            this.menuItemView.Index = 2;
            this.menuItemView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                    this.menuItemViewRemoveSpaces});
            this.menuItemView.Text = "View";
            // 
            // menuItemViewRemoveSpaces
            // 
            this.menuItemViewRemoveSpaces.Index = 0;
            this.menuItemViewRemoveSpaces.Text = "Remove Spaces";
            this.menuItemViewRemoveSpaces.Click += new System.EventHandler(this.menuItemViewRemoveSpaces_Click);
            // 
            // menuItemHelp
            // 
            this.menuItemHelp.Index = 3;
            this.menuItemHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                    this.menuItemHelpHelp,
                    this.menuItemHelpSeparator1,
                    this.menuItemHelpSupport,
                    this.menuItemHelpSeparator2,
                    this.menuItemHelpRegister,
                    this.menuItemHelpSeparator3,
                    this.menuItemHelpAbout});
            this.menuItemHelp.Text = "Help";
            // 
            // menuItemHelpHelp
            // 
            this.menuItemHelpHelp.Index = 0;
            this.menuItemHelpHelp.Text = "Help...";
            this.menuItemHelpHelp.Click += new System.EventHandler(this.menuItemHelpHelp_Click);
            // 
            // menuItemHelpSeparator1
            // 
            this.menuItemHelpSeparator1.Index = 1;
            this.menuItemHelpSeparator1.Text = "-";
            // 
            // menuItemHelpSupport
            // 
            this.menuItemHelpSupport.Index = 2;
            this.menuItemHelpSupport.Text = "Support...";
            this.menuItemHelpSupport.Click += new System.EventHandler(this.menuItemHelpSupport_Click);
            // 
            // menuItemHelpSeparator2
            // 
            this.menuItemHelpSeparator2.Index = 3;
            this.menuItemHelpSeparator2.Text = "-";
            // 
            // menuItemHelpRegister
            // 
            this.menuItemHelpRegister.Index = 4;
            this.menuItemHelpRegister.Text = "Register...";
            this.menuItemHelpRegister.Click += new System.EventHandler(this.menuItemHelpRegister_Click);
            // 
            // menuItemHelpSeparator3
            // 
            this.menuItemHelpSeparator3.Index = 5;
            this.menuItemHelpSeparator3.Text = "-";
            // 
            // menuItemHelpAbout
            // 
            this.menuItemHelpAbout.Index = 6;
            this.menuItemHelpAbout.Text = "About...";
            this.menuItemHelpAbout.Click += new System.EventHandler(this.menuItemHelpAbout_Click);
            // 
            // textBoxMain
            // 
            this.textBoxMain.AllowDrop = true;
            this.textBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxMain.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMain.Location = new System.Drawing.Point(0, 0);
            this.textBoxMain.MaxLength = int.MaxValue;
            this.textBoxMain.Multiline = true;
            this.textBoxMain.Name = "textBoxMain";
            this.textBoxMain.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxMain.Size = new System.Drawing.Size(484, 219);
            this.textBoxMain.TabIndex = 5;
            this.textBoxMain.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.textBoxMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textBoxMain_MouseDown);
            this.textBoxMain.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    this.toolStripStatusLabelMain,
                    this.toolStripStatusLabelFind,
                    this.toolStripStatusLabelLoc,
                    this.toolStripStatusLabelStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 219);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(484, 22);
            this.statusStrip1.TabIndex = 6;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabelMain
            // 
            this.toolStripStatusLabelMain.Name = "toolStripStatusLabelMain";
            this.toolStripStatusLabelMain.Size = new System.Drawing.Size(402, 17);
            this.toolStripStatusLabelMain.Spring = true;
            this.toolStripStatusLabelMain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabelFind
            // 
            this.toolStripStatusLabelFind.Margin = new System.Windows.Forms.Padding(5, 3, 0, 2);
            this.toolStripStatusLabelFind.Name = "toolStripStatusLabelFind";
            this.toolStripStatusLabelFind.Size = new System.Drawing.Size(0, 17);
            this.toolStripStatusLabelFind.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabelLoc
            // 
            this.toolStripStatusLabelLoc.Margin = new System.Windows.Forms.Padding(5, 3, 0, 2);
            this.toolStripStatusLabelLoc.Name = "toolStripStatusLabelLoc";
            this.toolStripStatusLabelLoc.Size = new System.Drawing.Size(13, 17);
            this.toolStripStatusLabelLoc.Text = "0";
            // 
            // toolStripStatusLabelStatus
            // 
            this.toolStripStatusLabelStatus.Margin = new System.Windows.Forms.Padding(5, 3, 0, 2);
            this.toolStripStatusLabelStatus.Name = "toolStripStatusLabelStatus";
            this.toolStripStatusLabelStatus.Size = new System.Drawing.Size(39, 17);
            this.toolStripStatusLabelStatus.Text = "Ready";
            // 
            // worker
            // 
            this.worker.WorkerReportsProgress = true;
            this.worker.WorkerSupportsCancellation = true;
            this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.worker_ProgressChanged);
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 241);
            this.Controls.Add(this.textBoxMain);
            this.Controls.Add(this.statusStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.mainMenu1;
            this.Name = "MainForm";
            this.Text = AppName;
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
