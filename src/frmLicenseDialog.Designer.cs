using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using xmlrpc_ping_tool.Common;
using xmlrpc_ping_tool.Entities;
using xmlrpc_ping_tool.Services;
using xmlrpc_ping_tool.Utils;

namespace xmlrpc_ping_tool
{
    partial class frmLicenseDialog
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
            txtProductKey = new TextBox();
            txtRegistrantName = new TextBox();
            txtLicenseKey = new TextBox();
            label3 = new Label();
            btnOK = new Button();
            groupBox1 = new GroupBox();
            btnCancel = new Button();
            txtMachineId = new TextBox();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 25);
            label1.Name = "label1";
            label1.Size = new Size(74, 15);
            label1.TabIndex = 0;
            label1.Text = "Product Key:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(44, 54);
            label2.Name = "label2";
            label2.Size = new Size(42, 15);
            label2.TabIndex = 1;
            label2.Text = "Name:";
            // 
            // txtProductKey
            // 
            txtProductKey.Location = new Point(92, 22);
            txtProductKey.MaxLength = 64;
            txtProductKey.Name = "txtProductKey";
            txtProductKey.ReadOnly = true;
            txtProductKey.Size = new Size(337, 23);
            txtProductKey.TabIndex = 2;
            // 
            // txtRegistrantName
            // 
            txtRegistrantName.Location = new Point(92, 51);
            txtRegistrantName.MaxLength = 120;
            txtRegistrantName.Name = "txtRegistrantName";
            txtRegistrantName.Size = new Size(337, 23);
            txtRegistrantName.TabIndex = 3;
            txtRegistrantName.TextChanged += txtRegistrantName_TextChanged;
            // 
            // txtLicenseKey
            // 
            txtLicenseKey.Location = new Point(92, 80);
            txtLicenseKey.MaxLength = 64;
            txtLicenseKey.Name = "txtLicenseKey";
            txtLicenseKey.Size = new Size(337, 23);
            txtLicenseKey.TabIndex = 4;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(15, 83);
            label3.Name = "label3";
            label3.Size = new Size(71, 15);
            label3.TabIndex = 5;
            label3.Text = "License Key:";
            // 
            // btnOK
            // 
            btnOK.Location = new Point(384, 136);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 6;
            btnOK.Text = "&OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(txtProductKey);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(txtLicenseKey);
            groupBox1.Controls.Add(txtRegistrantName);
            groupBox1.Location = new Point(12, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(447, 118);
            groupBox1.TabIndex = 7;
            groupBox1.TabStop = false;
            // 
            // btnCancel
            // 
            btnCancel.Location = new Point(303, 136);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 8;
            btnCancel.Text = "&Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // 
            // txtMachineId
            // 
            txtMachineId.Location = new Point(12, 136);
            txtMachineId.Name = "txtMachineId";
            txtMachineId.ReadOnly = true;
            txtMachineId.Size = new Size(285, 23);
            txtMachineId.TabIndex = 9;
            txtMachineId.Visible = false;
            // 
            // frmLicenseDialog
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(483, 180);
            Controls.Add(txtMachineId);
            Controls.Add(btnCancel);
            Controls.Add(groupBox1);
            Controls.Add(btnOK);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmLicenseDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Software License";
            Load += frmLicenseDialog_Load;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Label label1;
        private Label label2;
        private TextBox txtProductKey;
        private TextBox txtRegistrantName;
        private TextBox txtLicenseKey;
        private Label label3;
        private Button btnOK;
        private GroupBox groupBox1;
        private Button btnCancel;
        private TextBox txtMachineId;
    }
}
