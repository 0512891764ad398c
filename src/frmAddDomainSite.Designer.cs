using System.Drawing;
using System.Windows.Forms;

namespace xmlrpc_ping_tool
{
    partial class frmAddDomainSite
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
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            txtName = new TextBox();
            txtUrl = new TextBox();
            txtUrlNodes = new TextBox();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 15);
            label1.Name = "label1";
            label1.Size = new Size(42, 15);
            label1.TabIndex = 0;
            label1.Text = "Name:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(12, 44);
            label2.Name = "label2";
            label2.Size = new Size(31, 15);
            label2.TabIndex = 2;
            label2.Text = "URL:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(12, 73);
            label3.Name = "label3";
            label3.Size = new Size(200, 15);
            label3.TabIndex = 4;
            label3.Text = "More URLs (optional, one a line):";
            // 
            // txtName
            // 
            txtName.Location = new Point(80, 12);
            txtName.Name = "txtName";
            txtName.Size = new Size(360, 23);
            txtName.TabIndex = 1;
            // 
            // txtUrl
            // 
            txtUrl.Location = new Point(80, 41);
            txtUrl.Name = "txtUrl";
            txtUrl.Size = new Size(360, 23);
            txtUrl.TabIndex = 3;
            // 
            // txtUrlNodes
            // 
            txtUrlNodes.AcceptsReturn = true;
            txtUrlNodes.Location = new Point(12, 91);
            txtUrlNodes.Multiline = true;
            txtUrlNodes.Name = "txtUrlNodes";
            txtUrlNodes.ScrollBars = ScrollBars.Vertical;
            txtUrlNodes.Size = new Size(428, 120);
            txtUrlNodes.TabIndex = 5;
            // 
            // btnOK
            // 
            btnOK.Location = new Point(365, 220);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 6;
            btnOK.Text = "&OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;
            // 
            // btnCancel
            // 
            btnCancel.Location = new Point(284, 220);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 7;
            btnCancel.Text = "&Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // 
            // frmAddDomainSite
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(452, 255);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(txtUrlNodes);
            Controls.Add(label3);
            Controls.Add(txtUrl);
            Controls.Add(label2);
            Controls.Add(txtName);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmAddDomainSite";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Add Domain or URL";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox txtName;
        private TextBox txtUrl;
        private TextBox txtUrlNodes;
        private Button btnOK;
        private Button btnCancel;
    }
}
