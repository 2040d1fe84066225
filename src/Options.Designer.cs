namespace OpenInDB
{
    partial class Options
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Options));
            this.dosboxGrpBox = new System.Windows.Forms.GroupBox();
            this.folderBrowseBtn = new System.Windows.Forms.Button();
            this.defaultCapturesChkBox = new System.Windows.Forms.CheckBox();
            this.capturesPathTxtBox = new System.Windows.Forms.TextBox();
            this.openConfBtn = new System.Windows.Forms.Button();
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.writeINIBtn = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.doNotAskChkBox = new System.Windows.Forms.CheckBox();
            this.addToDesktopChkBox = new System.Windows.Forms.CheckBox();
            this.dosboxGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // dosboxGrpBox
            // 
            this.dosboxGrpBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dosboxGrpBox.Controls.Add(this.folderBrowseBtn);
            this.dosboxGrpBox.Controls.Add(this.defaultCapturesChkBox);
            this.dosboxGrpBox.Controls.Add(this.capturesPathTxtBox);
            this.dosboxGrpBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dosboxGrpBox.Location = new System.Drawing.Point(12, 12);
            this.dosboxGrpBox.Name = "dosboxGrpBox";
            this.dosboxGrpBox.Size = new System.Drawing.Size(360, 70);
            this.dosboxGrpBox.TabIndex = 1136;
            this.dosboxGrpBox.TabStop = false;
            this.dosboxGrpBox.Text = "Captures Folder";
            // 
            // folderBrowseBtn
            // 
            this.folderBrowseBtn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.folderBrowseBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.folderBrowseBtn.Location = new System.Drawing.Point(321, 40);
            this.folderBrowseBtn.Name = "folderBrowseBtn";
            this.folderBrowseBtn.Size = new System.Drawing.Size(30, 23);
            this.folderBrowseBtn.TabIndex = 9;
            this.folderBrowseBtn.Text = "...";
            this.toolTip.SetToolTip(this.folderBrowseBtn, "Browse to selected captures folder");
            this.folderBrowseBtn.UseVisualStyleBackColor = true;
            this.folderBrowseBtn.Click += new System.EventHandler(this.FolderBrowseBtn_Click);
            // 
            // defaultCapturesChkBox
            // 
            this.defaultCapturesChkBox.AutoSize = true;
            this.defaultCapturesChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.defaultCapturesChkBox.Location = new System.Drawing.Point(17, 19);
            this.defaultCapturesChkBox.Name = "defaultCapturesChkBox";
            this.defaultCapturesChkBox.Size = new System.Drawing.Size(161, 17);
            this.defaultCapturesChkBox.TabIndex = 21;
            this.defaultCapturesChkBox.Text = "Save Captures in DOSBox's Default Folder";
            this.toolTip.SetToolTip(this.defaultCapturesChkBox, "Selects DOSBox's default %LocalAppData% captures folder");
            this.defaultCapturesChkBox.UseVisualStyleBackColor = true;
            this.defaultCapturesChkBox.CheckedChanged += new System.EventHandler(this.DefaultCapturesChkBox_CheckedChanged);
            // 
            // capturesPathTxtBox
            // 
            this.capturesPathTxtBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.capturesPathTxtBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.capturesPathTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.capturesPathTxtBox.Location = new System.Drawing.Point(6, 42);
            this.capturesPathTxtBox.Name = "capturesPathTxtBox";
            this.capturesPathTxtBox.Size = new System.Drawing.Size(309, 20);
            this.capturesPathTxtBox.TabIndex = 4;
            this.toolTip.SetToolTip(this.capturesPathTxtBox, "Set/display selected captures folder");
            this.capturesPathTxtBox.TextChanged += new System.EventHandler(this.CapturesPathTxtBox_TextChanged);
            // 
            // openConfBtn
            // 
            this.openConfBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.openConfBtn.Location = new System.Drawing.Point(296, 107);
            this.openConfBtn.Name = "openConfBtn";
            this.openConfBtn.Size = new System.Drawing.Size(76, 23);
            this.openConfBtn.TabIndex = 22;
            this.openConfBtn.Text = "Open Config";
            this.toolTip.SetToolTip(this.openConfBtn, "Troubleshoot settings");
            this.openConfBtn.UseVisualStyleBackColor = true;
            this.openConfBtn.Click += new System.EventHandler(this.OpenConfBtn_Click);
            // 
            // okBtn
            // 
            this.okBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.okBtn.Location = new System.Drawing.Point(216, 136);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(75, 23);
            this.okBtn.TabIndex = 1138;
            this.okBtn.Text = "OK";
            this.toolTip.SetToolTip(this.okBtn, "Applies selections and closes options");
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.OKBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cancelBtn.Location = new System.Drawing.Point(297, 136);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 23);
            this.cancelBtn.TabIndex = 1137;
            this.cancelBtn.Text = "Cancel";
            this.toolTip.SetToolTip(this.cancelBtn, "Closes options without changes");
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // writeINIBtn
            // 
            this.writeINIBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.writeINIBtn.Location = new System.Drawing.Point(12, 136);
            this.writeINIBtn.Name = "writeINIBtn";
            this.writeINIBtn.Size = new System.Drawing.Size(75, 23);
            this.writeINIBtn.TabIndex = 1139;
            this.writeINIBtn.Text = "Write INI";
            this.toolTip.SetToolTip(this.writeINIBtn, "Write new INI file");
            this.writeINIBtn.UseVisualStyleBackColor = true;
            this.writeINIBtn.Click += new System.EventHandler(this.WriteINIBtn_Click);
            // 
            // doNotAskChkBox
            // 
            this.doNotAskChkBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.doNotAskChkBox.AutoSize = true;
            this.doNotAskChkBox.Location = new System.Drawing.Point(29, 103);
            this.doNotAskChkBox.Name = "doNotAskChkBox";
            this.doNotAskChkBox.Size = new System.Drawing.Size(192, 17);
            this.doNotAskChkBox.TabIndex = 1140;
            this.doNotAskChkBox.Text = "Do Not Check for Missing Options Shortcut";
            this.doNotAskChkBox.UseVisualStyleBackColor = true;
            this.doNotAskChkBox.CheckedChanged += new System.EventHandler(this.DoNotAskChkBox_CheckedChanged);
            // 
            // addToDesktopChkBox
            // 
            this.addToDesktopChkBox.AutoSize = true;
            this.addToDesktopChkBox.Location = new System.Drawing.Point(29, 80);
            this.addToDesktopChkBox.Name = "addToDesktopChkBox";
            this.addToDesktopChkBox.Size = new System.Drawing.Size(205, 17);
            this.addToDesktopChkBox.TabIndex = 1142;
            this.addToDesktopChkBox.Text = "Also Add Options Shortcut to Desktop";
            this.addToDesktopChkBox.UseVisualStyleBackColor = true;
            this.addToDesktopChkBox.CheckedChanged += new System.EventHandler(this.AddToDesktopChkBox_CheckedChanged);
            // 
            // Options
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 171);
            this.Controls.Add(this.addToDesktopChkBox);
            this.Controls.Add(this.doNotAskChkBox);
            this.Controls.Add(this.writeINIBtn);
            this.Controls.Add(this.openConfBtn);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.dosboxGrpBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(400, 210);
            this.MinimumSize = new System.Drawing.Size(400, 210);
            this.Name = "Options";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "AdLib Visual Composer Options";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Closing);
            this.Load += new System.EventHandler(this.Form_Load);
            this.dosboxGrpBox.ResumeLayout(false);
            this.dosboxGrpBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox dosboxGrpBox;
        internal System.Windows.Forms.Button folderBrowseBtn;
        private System.Windows.Forms.CheckBox defaultCapturesChkBox;
        private System.Windows.Forms.TextBox capturesPathTxtBox;
        private System.Windows.Forms.Button openConfBtn;
        internal System.Windows.Forms.Button okBtn;
        internal System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Button writeINIBtn;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.CheckBox doNotAskChkBox;
        private System.Windows.Forms.CheckBox addToDesktopChkBox;
    }
}
