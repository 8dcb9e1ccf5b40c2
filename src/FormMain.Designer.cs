namespace Ralnetra.HtmlDiff
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.splitContainerBase = new System.Windows.Forms.SplitContainer();
            this.listViewFiles = new System.Windows.Forms.ListView();
            this.columnHeaderFileName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMod = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDir = new System.Windows.Forms.ColumnHeader();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxOldDir = new System.Windows.Forms.TextBox();
            this.textBoxNewDir = new System.Windows.Forms.TextBox();
            this.buttonRefOldDir = new System.Windows.Forms.Button();
            this.buttonRefNewDir = new System.Windows.Forms.Button();
            this.buttonSearchDiffFiles = new System.Windows.Forms.Button();
            this.splitContainerBrowser = new System.Windows.Forms.SplitContainer();
            this.webBrowserOld = new Ralnetra.HtmlDiff.ExtendedWebBrowser();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxOldFile = new System.Windows.Forms.TextBox();
            this.buttonOldFileRef = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.webBrowserNew = new Ralnetra.HtmlDiff.ExtendedWebBrowser();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxNewFile = new System.Windows.Forms.TextBox();
            this.buttonNewFileRef = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.buttonDiff = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxEnhanceType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxDiffType = new System.Windows.Forms.ComboBox();
            this.vScrollBarBrowser = new System.Windows.Forms.VScrollBar();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.VersionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerBase)).BeginInit();
            this.splitContainerBase.Panel1.SuspendLayout();
            this.splitContainerBase.Panel2.SuspendLayout();
            this.splitContainerBase.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerBrowser)).BeginInit();
            this.splitContainerBrowser.Panel1.SuspendLayout();
            this.splitContainerBrowser.Panel2.SuspendLayout();
            this.splitContainerBrowser.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerBase
            // 
            resources.ApplyResources(this.splitContainerBase, "splitContainerBase");
            this.splitContainerBase.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerBase.Name = "splitContainerBase";
            // 
            // splitContainerBase.Panel1
            // 
            this.splitContainerBase.Panel1.Controls.Add(this.listViewFiles);
            this.splitContainerBase.Panel1.Controls.Add(this.tableLayoutPanel1);
            // 
            // splitContainerBase.Panel2
            // 
            this.splitContainerBase.Panel2.Controls.Add(this.splitContainerBrowser);
            this.splitContainerBase.Panel2.Controls.Add(this.vScrollBarBrowser);
            this.splitContainerBase.Panel2.Controls.Add(this.buttonDiff);
            this.splitContainerBase.Panel2.Controls.Add(this.tableLayoutPanel2);
            // 
            // listViewFiles
            // 
            this.listViewFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderFileName,
            this.columnHeaderMod,
            this.columnHeaderDir});
            resources.ApplyResources(this.listViewFiles, "listViewFiles");
            this.listViewFiles.FullRowSelect = true;
            this.listViewFiles.GridLines = true;
            this.listViewFiles.MultiSelect = false;
            this.listViewFiles.Name = "listViewFiles";
            this.listViewFiles.UseCompatibleStateImageBehavior = false;
            this.listViewFiles.View = System.Windows.Forms.View.Details;
            this.listViewFiles.SelectedIndexChanged += new System.EventHandler(this.listViewFiles_SelectedIndexChanged);
            // 
            // columnHeaderFileName
            // 
            resources.ApplyResources(this.columnHeaderFileName, "columnHeaderFileName");
            // 
            // columnHeaderMod
            // 
            resources.ApplyResources(this.columnHeaderMod, "columnHeaderMod");
            // 
            // columnHeaderDir
            // 
            resources.ApplyResources(this.columnHeaderDir, "columnHeaderDir");
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxOldDir, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxNewDir, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonRefOldDir, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonRefNewDir, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonSearchDiffFiles, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // textBoxOldDir
            // 
            this.textBoxOldDir.AllowDrop = true;
            this.textBoxOldDir.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Ralnetra.HtmlDiff.Properties.Settings.Default, "OldDir", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.textBoxOldDir, "textBoxOldDir");
            this.textBoxOldDir.Name = "textBoxOldDir";
            this.textBoxOldDir.Text = global::Ralnetra.HtmlDiff.Properties.Settings.Default.OldDir;
            this.textBoxOldDir.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBoxOldDir_DragDrop);
            this.textBoxOldDir.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBoxOldDir_DragEnter);
            // 
            // textBoxNewDir
            // 
            this.textBoxNewDir.AllowDrop = true;
            this.textBoxNewDir.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Ralnetra.HtmlDiff.Properties.Settings.Default, "NewDir", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.textBoxNewDir, "textBoxNewDir");
            this.textBoxNewDir.Name = "textBoxNewDir";
            this.textBoxNewDir.Text = global::Ralnetra.HtmlDiff.Properties.Settings.Default.NewDir;
            this.textBoxNewDir.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBoxOldDir_DragDrop);
            this.textBoxNewDir.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBoxOldDir_DragEnter);
            // 
            // buttonRefOldDir
            // 
            resources.ApplyResources(this.buttonRefOldDir, "buttonRefOldDir");
            this.buttonRefOldDir.Name = "buttonRefOldDir";
            this.buttonRefOldDir.UseVisualStyleBackColor = true;
            this.buttonRefOldDir.Click += new System.EventHandler(this.buttonRefOldDir_Click);
            // 
            // buttonRefNewDir
            // 
            resources.ApplyResources(this.buttonRefNewDir, "buttonRefNewDir");
            this.buttonRefNewDir.Name = "buttonRefNewDir";
            this.buttonRefNewDir.UseVisualStyleBackColor = true;
            this.buttonRefNewDir.Click += new System.EventHandler(this.buttonRefNewDir_Click);
            // 
            // buttonSearchDiffFiles
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.buttonSearchDiffFiles, 3);
            resources.ApplyResources(this.buttonSearchDiffFiles, "buttonSearchDiffFiles");
            this.buttonSearchDiffFiles.Name = "buttonSearchDiffFiles";
            this.buttonSearchDiffFiles.UseVisualStyleBackColor = true;
            this.buttonSearchDiffFiles.Click += new System.EventHandler(this.buttonSearchDiffFiles_Click);
            // 
            // splitContainerBrowser
            // 
            resources.ApplyResources(this.splitContainerBrowser, "splitContainerBrowser");
            this.splitContainerBrowser.Name = "splitContainerBrowser";
            // 
            // splitContainerBrowser.Panel1
            // 
            this.splitContainerBrowser.Panel1.Controls.Add(this.webBrowserOld);
            this.splitContainerBrowser.Panel1.Controls.Add(this.tableLayoutPanel3);
            this.splitContainerBrowser.Panel1.Controls.Add(this.label5);
            // 
            // splitContainerBrowser.Panel2
            // 
            this.splitContainerBrowser.Panel2.Controls.Add(this.webBrowserNew);
            this.splitContainerBrowser.Panel2.Controls.Add(this.tableLayoutPanel4);
            this.splitContainerBrowser.Panel2.Controls.Add(this.label6);
            // 
            // webBrowserOld
            // 
            resources.ApplyResources(this.webBrowserOld, "webBrowserOld");
            this.webBrowserOld.Name = "webBrowserOld";
            this.webBrowserOld.Silent = true;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.textBoxOldFile, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.buttonOldFileRef, 1, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // textBoxOldFile
            // 
            this.textBoxOldFile.AllowDrop = true;
            this.textBoxOldFile.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Ralnetra.HtmlDiff.Properties.Settings.Default, "OldFile", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.textBoxOldFile, "textBoxOldFile");
            this.textBoxOldFile.Name = "textBoxOldFile";
            this.textBoxOldFile.Text = global::Ralnetra.HtmlDiff.Properties.Settings.Default.OldFile;
            this.textBoxOldFile.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBoxOldFile_DragDrop);
            this.textBoxOldFile.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBoxOldFile_DragEnter);
            // 
            // buttonOldFileRef
            // 
            resources.ApplyResources(this.buttonOldFileRef, "buttonOldFileRef");
            this.buttonOldFileRef.Name = "buttonOldFileRef";
            this.buttonOldFileRef.UseVisualStyleBackColor = true;
            this.buttonOldFileRef.Click += new System.EventHandler(this.buttonOldFileRef_Click);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // webBrowserNew
            // 
            resources.ApplyResources(this.webBrowserNew, "webBrowserNew");
            this.webBrowserNew.Name = "webBrowserNew";
            this.webBrowserNew.Silent = true;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.textBoxNewFile, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.buttonNewFileRef, 1, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // textBoxNewFile
            // 
            this.textBoxNewFile.AllowDrop = true;
            this.textBoxNewFile.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Ralnetra.HtmlDiff.Properties.Settings.Default, "NewFile", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.textBoxNewFile, "textBoxNewFile");
            this.textBoxNewFile.Name = "textBoxNewFile";
            this.textBoxNewFile.Text = global::Ralnetra.HtmlDiff.Properties.Settings.Default.NewFile;
            this.textBoxNewFile.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBoxOldFile_DragDrop);
            this.textBoxNewFile.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBoxOldFile_DragEnter);
            // 
            // buttonNewFileRef
            // 
            resources.ApplyResources(this.buttonNewFileRef, "buttonNewFileRef");
            this.buttonNewFileRef.Name = "buttonNewFileRef";
            this.buttonNewFileRef.UseVisualStyleBackColor = true;
            this.buttonNewFileRef.Click += new System.EventHandler(this.buttonNewFileRef_Click);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // buttonDiff
            // 
            resources.ApplyResources(this.buttonDiff, "buttonDiff");
            this.buttonDiff.Name = "buttonDiff";
            this.buttonDiff.UseVisualStyleBackColor = true;
            this.buttonDiff.Click += new System.EventHandler(this.buttonDiff_Click);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.comboBoxEnhanceType, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.comboBoxDiffType, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // comboBoxEnhanceType
            // 
            resources.ApplyResources(this.comboBoxEnhanceType, "comboBoxEnhanceType");
            this.comboBoxEnhanceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEnhanceType.FormattingEnabled = true;
            this.comboBoxEnhanceType.Items.AddRange(new object[] {
            resources.GetString("comboBoxEnhanceType.Items"),
            resources.GetString("comboBoxEnhanceType.Items1"),
            resources.GetString("comboBoxEnhanceType.Items2"),
            resources.GetString("comboBoxEnhanceType.Items3"),
            resources.GetString("comboBoxEnhanceType.Items4")});
            this.comboBoxEnhanceType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedIndex", global::Ralnetra.HtmlDiff.Properties.Settings.Default, "EnhanceType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboBoxEnhanceType.Name = "comboBoxEnhanceType";
            this.comboBoxEnhanceType.TabIndex = global::Ralnetra.HtmlDiff.Properties.Settings.Default.EnhanceType;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // comboBoxDiffType
            // 
            resources.ApplyResources(this.comboBoxDiffType, "comboBoxDiffType");
            this.comboBoxDiffType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDiffType.FormattingEnabled = true;
            this.comboBoxDiffType.Items.AddRange(new object[] {
            resources.GetString("comboBoxDiffType.Items"),
            resources.GetString("comboBoxDiffType.Items1"),
            resources.GetString("comboBoxDiffType.Items2")});
            this.comboBoxDiffType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedIndex", global::Ralnetra.HtmlDiff.Properties.Settings.Default, "DiffType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboBoxDiffType.Name = "comboBoxDiffType";
            this.comboBoxDiffType.TabIndex = global::Ralnetra.HtmlDiff.Properties.Settings.Default.DiffType;
            // 
            // vScrollBarBrowser
            // 
            resources.ApplyResources(this.vScrollBarBrowser, "vScrollBarBrowser");
            this.vScrollBarBrowser.LargeChange = 64;
            this.vScrollBarBrowser.Name = "vScrollBarBrowser";
            this.vScrollBarBrowser.SmallChange = 16;
            this.vScrollBarBrowser.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBarBrowser_Scroll);
            // 
            // openFileDialog
            // 
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileToolStripMenuItem,
            this.HelpToolStripMenuItem});
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Name = "menuStrip";
            // 
            // FileToolStripMenuItem
            // 
            this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ExitToolStripMenuItem});
            this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
            resources.ApplyResources(this.FileToolStripMenuItem, "FileToolStripMenuItem");
            // 
            // ExitToolStripMenuItem
            // 
            this.ExitToolStripMenuItem.Name = "ExitToolStripMenuItem";
            resources.ApplyResources(this.ExitToolStripMenuItem, "ExitToolStripMenuItem");
            this.ExitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
            // 
            // HelpToolStripMenuItem
            // 
            this.HelpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.VersionToolStripMenuItem});
            this.HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
            resources.ApplyResources(this.HelpToolStripMenuItem, "HelpToolStripMenuItem");
            // 
            // VersionToolStripMenuItem
            // 
            this.VersionToolStripMenuItem.Name = "VersionToolStripMenuItem";
            resources.ApplyResources(this.VersionToolStripMenuItem, "VersionToolStripMenuItem");
            this.VersionToolStripMenuItem.Click += new System.EventHandler(this.VersionToolStripMenuItem_Click);
            // 
            // FormMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerBase);
            this.Controls.Add(this.menuStrip);
            this.KeyPreview = true;
            this.Name = "FormMain";
            this.splitContainerBase.Panel1.ResumeLayout(false);
            this.splitContainerBase.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerBase)).EndInit();
            this.splitContainerBase.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.splitContainerBrowser.Panel1.ResumeLayout(false);
            this.splitContainerBrowser.Panel1.PerformLayout();
            this.splitContainerBrowser.Panel2.ResumeLayout(false);
            this.splitContainerBrowser.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerBrowser)).EndInit();
            this.splitContainerBrowser.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainerBase;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxOldDir;
        private System.Windows.Forms.TextBox textBoxNewDir;
        private System.Windows.Forms.Button buttonRefOldDir;
        private System.Windows.Forms.Button buttonRefNewDir;
        private System.Windows.Forms.ListView listViewFiles;
        private System.Windows.Forms.Button buttonSearchDiffFiles;
        private System.Windows.Forms.ColumnHeader columnHeaderFileName;
        private System.Windows.Forms.ColumnHeader columnHeaderDir;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxDiffType;
        private ExtendedWebBrowser webBrowserNew;
        private System.Windows.Forms.ComboBox comboBoxEnhanceType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ColumnHeader columnHeaderMod;
        private ExtendedWebBrowser webBrowserOld;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.VScrollBar vScrollBarBrowser;
        private System.Windows.Forms.SplitContainer splitContainerBrowser;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TextBox textBoxOldFile;
        private System.Windows.Forms.Button buttonOldFileRef;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TextBox textBoxNewFile;
        private System.Windows.Forms.Button buttonNewFileRef;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Button buttonDiff;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem VersionToolStripMenuItem;
    }
}
