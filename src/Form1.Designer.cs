namespace ZalleDor
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.appearanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetToDarkThemeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetToLightThemeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeAllDuplicatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblEntryCall = new System.Windows.Forms.Label();
            this.txtEntryCall = new System.Windows.Forms.TextBox();
            this.lblEntryBand = new System.Windows.Forms.Label();
            this.txtEntryBand = new System.Windows.Forms.ComboBox();
            this.lblEntryMode = new System.Windows.Forms.Label();
            this.txtEntryMode = new System.Windows.Forms.ComboBox();
            this.lblEntrySection = new System.Windows.Forms.Label();
            this.txtEntrySection = new System.Windows.Forms.TextBox();
            this.lblEntrySerialS = new System.Windows.Forms.Label();
            this.txtEntrySerialS = new System.Windows.Forms.TextBox();
            this.lblEntrySerialR = new System.Windows.Forms.Label();
            this.txtEntrySerialR = new System.Windows.Forms.TextBox();
            this.btnLog = new System.Windows.Forms.Button();
            this.chkAnyPortion = new System.Windows.Forms.CheckBox();
            this.lblPossibleDuplicates = new System.Windows.Forms.Label();
            this.lblDupe = new System.Windows.Forms.Label();
            this.listViewLog = new System.Windows.Forms.ListView();
            this.txtEntrySearch = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.listViewPrevious = new System.Windows.Forms.ListView();
            this.listBoxMults = new System.Windows.Forms.ListBox();
            this.lblMults = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblResetNote = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsToolStripMenuItem,
            this.logToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(900, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.appearanceToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Text = "Settings";
            // 
            // appearanceToolStripMenuItem
            // 
            this.appearanceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resetToDarkThemeToolStripMenuItem,
            this.resetToLightThemeToolStripMenuItem});
            this.appearanceToolStripMenuItem.Name = "appearanceToolStripMenuItem";
            this.appearanceToolStripMenuItem.Text = "Appearance";
            // 
            // resetToDarkThemeToolStripMenuItem
            // 
            this.resetToDarkThemeToolStripMenuItem.Name = "resetToDarkThemeToolStripMenuItem";
            this.resetToDarkThemeToolStripMenuItem.Text = "Reset to Dark Theme";
            this.resetToDarkThemeToolStripMenuItem.Click += new System.EventHandler(this.resetToDarkThemeToolStripMenuItem_Click);
            // 
            // resetToLightThemeToolStripMenuItem
            // 
            this.resetToLightThemeToolStripMenuItem.Name = "resetToLightThemeToolStripMenuItem";
            this.resetToLightThemeToolStripMenuItem.Text = "Reset to Light Theme";
            this.resetToLightThemeToolStripMenuItem.Click += new System.EventHandler(this.resetToLightThemeToolStripMenuItem_Click);
            // 
            // logToolStripMenuItem
            // 
            this.logToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeAllDuplicatesToolStripMenuItem});
            this.logToolStripMenuItem.Name = "logToolStripMenuItem";
            this.logToolStripMenuItem.Text = "Log";
            // 
            // removeAllDuplicatesToolStripMenuItem
            // 
            this.removeAllDuplicatesToolStripMenuItem.Name = "removeAllDuplicatesToolStripMenuItem";
            this.removeAllDuplicatesToolStripMenuItem.Text = "Remove All Duplicates";
            this.removeAllDuplicatesToolStripMenuItem.Click += new System.EventHandler(this.removeAllDuplicatesToolStripMenuItem_Click);
            // 
            // lblEntryCall
            // 
            this.lblEntryCall.Location = new System.Drawing.Point(12, 32);
            this.lblEntryCall.Name = "lblEntryCall";
            this.lblEntryCall.Size = new System.Drawing.Size(120, 16);
            this.lblEntryCall.Text = "Call";
            // 
            // txtEntryCall
            // 
            this.txtEntryCall.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEntryCall.Location = new System.Drawing.Point(12, 50);
            this.txtEntryCall.Name = "txtEntryCall";
            this.txtEntryCall.Size = new System.Drawing.Size(120, 22);
            this.txtEntryCall.TabIndex = 1;
            this.txtEntryCall.TextChanged += new System.EventHandler(this.txtEntryCall_TextChanged);
            this.txtEntryCall.Leave += new System.EventHandler(this.txtEntryCall_Leave);
            // 
            // lblEntryBand
            // 
            this.lblEntryBand.Location = new System.Drawing.Point(140, 32);
            this.lblEntryBand.Name = "lblEntryBand";
            this.lblEntryBand.Size = new System.Drawing.Size(60, 16);
            this.lblEntryBand.Text = "Band";
            // 
            // txtEntryBand
            // 
            this.txtEntryBand.Items.AddRange(new object[] {
            "160",
            "80",
            "40",
            "20",
            "15",
            "10"});
            this.txtEntryBand.Location = new System.Drawing.Point(140, 50);
            this.txtEntryBand.Name = "txtEntryBand";
            this.txtEntryBand.Size = new System.Drawing.Size(60, 22);
            this.txtEntryBand.TabIndex = 2;
            this.txtEntryBand.TextChanged += new System.EventHandler(this.txtEntryBand_TextChanged);
            // 
            // lblEntryMode
            // 
            this.lblEntryMode.Location = new System.Drawing.Point(208, 32);
            this.lblEntryMode.Name = "lblEntryMode";
            this.lblEntryMode.Size = new System.Drawing.Size(60, 16);
            this.lblEntryMode.Text = "Mode";
            // 
            // txtEntryMode
            // 
            this.txtEntryMode.Items.AddRange(new object[] {
            "CW",
            "PH",
            "DIG"});
            this.txtEntryMode.Location = new System.Drawing.Point(208, 50);
            this.txtEntryMode.Name = "txtEntryMode";
            this.txtEntryMode.Size = new System.Drawing.Size(60, 22);
            this.txtEntryMode.TabIndex = 3;
            this.txtEntryMode.Text = "CW";
            // 
            // lblEntrySection
            // 
            this.lblEntrySection.Location = new System.Drawing.Point(276, 32);
            this.lblEntrySection.Name = "lblEntrySection";
            this.lblEntrySection.Size = new System.Drawing.Size(90, 16);
            this.lblEntrySection.Text = "Sec / DX";
            // 
            // txtEntrySection
            // 
            this.txtEntrySection.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEntrySection.Location = new System.Drawing.Point(276, 50);
            this.txtEntrySection.Name = "txtEntrySection";
            this.txtEntrySection.Size = new System.Drawing.Size(90, 22);
            this.txtEntrySection.TabIndex = 4;
            // 
            // lblEntrySerialS
            // 
            this.lblEntrySerialS.Location = new System.Drawing.Point(374, 32);
            this.lblEntrySerialS.Name = "lblEntrySerialS";
            this.lblEntrySerialS.Size = new System.Drawing.Size(60, 16);
            this.lblEntrySerialS.Text = "Sent #";
            // 
            // txtEntrySerialS
            // 
            this.txtEntrySerialS.Location = new System.Drawing.Point(374, 50);
            this.txtEntrySerialS.Name = "txtEntrySerialS";
            this.txtEntrySerialS.Size = new System.Drawing.Size(60, 22);
            this.txtEntrySerialS.TabIndex = 5;
            // 
            // lblEntrySerialR
            // 
            this.lblEntrySerialR.Location = new System.Drawing.Point(442, 32);
            this.lblEntrySerialR.Name = "lblEntrySerialR";
            this.lblEntrySerialR.Size = new System.Drawing.Size(60, 16);
            this.lblEntrySerialR.Text = "Rcvd #";
            // 
            // txtEntrySerialR
            // 
            this.txtEntrySerialR.Location = new System.Drawing.Point(442, 50);
            this.txtEntrySerialR.Name = "txtEntrySerialR";
            this.txtEntrySerialR.Size = new System.Drawing.Size(60, 22);
            this.txtEntrySerialR.TabIndex = 6;
            // 
            // btnLog
            // 
            this.btnLog.Location = new System.Drawing.Point(510, 49);
            this.btnLog.Name = "btnLog";
            this.btnLog.Size = new System.Drawing.Size(75, 25);
            this.btnLog.TabIndex = 7;
            this.btnLog.Text = "Log";
            this.btnLog.Click += new System.EventHandler(this.btnLog_Click);
            // 
            // chkAnyPortion
            // 
            this.chkAnyPortion.AutoSize = true;
            this.chkAnyPortion.Location = new System.Drawing.Point(12, 80);
            this.chkAnyPortion.Name = "chkAnyPortion";
            this.chkAnyPortion.TabIndex = 8;
            this.chkAnyPortion.Text = "Any portion of call";
            // 
            // lblPossibleDuplicates
            // 
            this.lblPossibleDuplicates.ForeColor = System.Drawing.Color.Red;
            this.lblPossibleDuplicates.Location = new System.Drawing.Point(160, 80);
            this.lblPossibleDuplicates.Name = "lblPossibleDuplicates";
            this.lblPossibleDuplicates.Size = new System.Drawing.Size(425, 20);
            // 
            // lblDupe
            // 
            this.lblDupe.AutoSize = true;
            this.lblDupe.Location = new System.Drawing.Point(12, 105);
            this.lblDupe.Name = "lblDupe";
            // 
            // listViewLog
            // 
            this.listViewLog.FullRowSelect = true;
            this.listViewLog.Location = new System.Drawing.Point(12, 160);
            this.listViewLog.Name = "listViewLog";
            this.listViewLog.Size = new System.Drawing.Size(573, 230);
            this.listViewLog.TabIndex = 9;
            this.listViewLog.View = System.Windows.Forms.View.Details;
            // 
            // txtEntrySearch
            // 
            this.txtEntrySearch.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEntrySearch.Location = new System.Drawing.Point(12, 400);
            this.txtEntrySearch.Name = "txtEntrySearch";
            this.txtEntrySearch.Size = new System.Drawing.Size(200, 22);
            this.txtEntrySearch.TabIndex = 10;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(220, 399);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 25);
            this.btnSearch.TabIndex = 11;
            this.btnSearch.Text = "List";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // listViewPrevious
            // 
            this.listViewPrevious.FullRowSelect = true;
            this.listViewPrevious.Location = new System.Drawing.Point(12, 430);
            this.listViewPrevious.Name = "listViewPrevious";
            this.listViewPrevious.Size = new System.Drawing.Size(573, 150);
            this.listViewPrevious.TabIndex = 12;
            this.listViewPrevious.View = System.Windows.Forms.View.Details;
            // 
            // listBoxMults
            // 
            this.listBoxMults.Location = new System.Drawing.Point(600, 50);
            this.listBoxMults.Name = "listBoxMults";
            this.listBoxMults.Size = new System.Drawing.Size(280, 200);
            this.listBoxMults.TabIndex = 13;
            // 
            // lblMults
            // 
            this.lblMults.AutoSize = true;
            this.lblMults.Location = new System.Drawing.Point(600, 262);
            this.lblMults.Name = "lblMults";
            this.lblMults.Text = "Multipliers";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(600, 520);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(280, 20);
            this.progressBar1.Visible = false;
            // 
            // lblResetNote
            // 
            this.lblResetNote.AutoSize = true;
            this.lblResetNote.Location = new System.Drawing.Point(12, 590);
            this.lblResetNote.Name = "lblResetNote";
            // 
            // Form1
            // 
            this.AcceptButton = this.btnLog;
            this.ClientSize = new System.Drawing.Size(900, 615);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.lblEntryCall);
            this.Controls.Add(this.txtEntryCall);
            this.Controls.Add(this.lblEntryBand);
            this.Controls.Add(this.txtEntryBand);
            this.Controls.Add(this.lblEntryMode);
            this.Controls.Add(this.txtEntryMode);
            this.Controls.Add(this.lblEntrySection);
            this.Controls.Add(this.txtEntrySection);
            this.Controls.Add(this.lblEntrySerialS);
            this.Controls.Add(this.txtEntrySerialS);
            this.Controls.Add(this.lblEntrySerialR);
            this.Controls.Add(this.txtEntrySerialR);
            this.Controls.Add(this.btnLog);
            this.Controls.Add(this.chkAnyPortion);
            this.Controls.Add(this.lblPossibleDuplicates);
            this.Controls.Add(this.lblDupe);
            this.Controls.Add(this.listViewLog);
            this.Controls.Add(this.txtEntrySearch);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.listViewPrevious);
            this.Controls.Add(this.listBoxMults);
            this.Controls.Add(this.lblMults);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lblResetNote);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "ZalleDor";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem appearanceToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem resetToDarkThemeToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem resetToLightThemeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem logToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem removeAllDuplicatesToolStripMenuItem;
        internal System.Windows.Forms.Label lblEntryCall;
        internal System.Windows.Forms.TextBox txtEntryCall;
        private System.Windows.Forms.Label lblEntryBand;
        internal System.Windows.Forms.ComboBox txtEntryBand;
        private System.Windows.Forms.Label lblEntryMode;
        internal System.Windows.Forms.ComboBox txtEntryMode;
        private System.Windows.Forms.Label lblEntrySection;
        internal System.Windows.Forms.TextBox txtEntrySection;
        private System.Windows.Forms.Label lblEntrySerialS;
        internal System.Windows.Forms.TextBox txtEntrySerialS;
        private System.Windows.Forms.Label lblEntrySerialR;
        internal System.Windows.Forms.TextBox txtEntrySerialR;
        internal System.Windows.Forms.Button btnLog;
        internal System.Windows.Forms.CheckBox chkAnyPortion;
        internal System.Windows.Forms.Label lblPossibleDuplicates;
        internal System.Windows.Forms.Label lblDupe;
        internal System.Windows.Forms.ListView listViewLog;
        internal System.Windows.Forms.TextBox txtEntrySearch;
        internal System.Windows.Forms.Button btnSearch;
        internal System.Windows.Forms.ListView listViewPrevious;
        internal System.Windows.Forms.ListBox listBoxMults;
        internal System.Windows.Forms.Label lblMults;
        internal System.Windows.Forms.ProgressBar progressBar1;
        internal System.Windows.Forms.Label lblResetNote;
    }
}
