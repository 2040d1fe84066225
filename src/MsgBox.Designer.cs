namespace OpenInDB
{
    partial class MsgBox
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
            this.questionLbl = new System.Windows.Forms.Label();
            this.yesBtn = new System.Windows.Forms.Button();
            this.noBtn = new System.Windows.Forms.Button();
            this.doNotAskChkBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // questionLbl
            // 
            this.questionLbl.Location = new System.Drawing.Point(12, 12);
            this.questionLbl.Name = "questionLbl";
            this.questionLbl.Size = new System.Drawing.Size(310, 40);
            this.questionLbl.TabIndex = 0;
            // 
            // yesBtn
            // 
            this.yesBtn.Location = new System.Drawing.Point(166, 80);
            this.yesBtn.Name = "yesBtn";
            this.yesBtn.Size = new System.Drawing.Size(75, 23);
            this.yesBtn.TabIndex = 1;
            this.yesBtn.Text = "Yes";
            this.yesBtn.UseVisualStyleBackColor = true;
            this.yesBtn.Click += new System.EventHandler(this.YesBtn_Click);
            // 
            // noBtn
            // 
            this.noBtn.Location = new System.Drawing.Point(247, 80);
            this.noBtn.Name = "noBtn";
            this.noBtn.Size = new System.Drawing.Size(75, 23);
            this.noBtn.TabIndex = 2;
            this.noBtn.Text = "No";
            this.noBtn.UseVisualStyleBackColor = true;
            this.noBtn.Click += new System.EventHandler(this.NoBtn_Click);
            // 
            // doNotAskChkBox
            // 
            this.doNotAskChkBox.AutoSize = true;
            this.doNotAskChkBox.Location = new System.Drawing.Point(12, 55);
            this.doNotAskChkBox.Name = "doNotAskChkBox";
            this.doNotAskChkBox.Size = new System.Drawing.Size(111, 17);
            this.doNotAskChkBox.TabIndex = 3;
            this.doNotAskChkBox.Text = "Do not ask again";
            this.doNotAskChkBox.UseVisualStyleBackColor = true;
            // 
            // MsgBox
            // 
            this.AcceptButton = this.yesBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.noBtn;
            this.ClientSize = new System.Drawing.Size(334, 115);
            this.Controls.Add(this.doNotAskChkBox);
            this.Controls.Add(this.noBtn);
            this.Controls.Add(this.yesBtn);
            this.Controls.Add(this.questionLbl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MsgBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AdLib Visual Composer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Closing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label questionLbl;
        private System.Windows.Forms.Button yesBtn;
        private System.Windows.Forms.Button noBtn;
        private System.Windows.Forms.CheckBox doNotAskChkBox;
    }
}
