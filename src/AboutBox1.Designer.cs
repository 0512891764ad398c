using System.Drawing;
using System.Windows.Forms;

namespace xmlrpc_ping_tool
{
    partial class AboutBox1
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
            labelProductName = new Label();
            labelVersion = new Label();
            labelCompanyName = new Label();
            labelCopyright = new Label();
            labelDescription = new Label();
            okButton = new Button();
            SuspendLayout();
            // 
            // labelProductName
            // 
            labelProductName.Location = new Point(12, 12);
            labelProductName.Name = "labelProductName";
            labelProductName.Size = new Size(360, 20);
            labelProductName.TabIndex = 0;
            // 
            // labelVersion
            // 
            labelVersion.Location = new Point(12, 36);
            labelVersion.Name = "labelVersion";
            labelVersion.Size = new Size(360, 20);
            labelVersion.TabIndex = 1;
            // 
            // labelCompanyName
            // 
            labelCompanyName.Location = new Point(12, 60);
            labelCompanyName.Name = "labelCompanyName";
            labelCompanyName.Size = new Size(360, 20);
            labelCompanyName.TabIndex = 2;
            // 
            // labelCopyright
            // 
            labelCopyright.Location = new Point(12, 84);
            labelCopyright.Name = "labelCopyright";
            labelCopyright.Size = new Size(360, 20);
            labelCopyright.TabIndex = 3;
            // 
            // labelDescription
            // 
            labelDescription.Location = new Point(12, 108);
            labelDescription.Name = "labelDescription";
            labelDescription.Size = new Size(360, 40);
            labelDescription.TabIndex = 4;
            // 
            // okButton
            // 
            okButton.Location = new Point(297, 156);
            okButton.Name = "okButton";
            okButton.Size = new Size(75, 23);
            okButton.TabIndex = 5;
            okButton.Text = "&OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += okButton_Click;
            // 
            // AboutBox1
            // 
            AcceptButton = okButton;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(384, 191);
            Controls.Add(okButton);
            Controls.Add(labelDescription);
            Controls.Add(labelCopyright);
            Controls.Add(labelCompanyName);
            Controls.Add(labelVersion);
            Controls.Add(labelProductName);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutBox1";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }

        #endregion

        private Label labelProductName;
        private Label labelVersion;
        private Label labelCompanyName;
        private Label labelCopyright;
        private Label labelDescription;
        private Button okButton;
    }
}
