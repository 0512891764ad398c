namespace xmlrpc_ping_tool
{
    partial class frmMainGarneMex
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainGarneMex));
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            addDomainOrURLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            loadURLPingListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            loadPingServiceListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            productLicenseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            aboutXMLRPCPingToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            groupBox1 = new System.Windows.Forms.GroupBox();
            btnAddDomain = new System.Windows.Forms.Button();
            treeViewDomains = new System.Windows.Forms.TreeView();
            contextMenuStripTreeViewDomains = new System.Windows.Forms.ContextMenuStrip(components);
            deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            groupBox2 = new System.Windows.Forms.GroupBox();
            listViewPingServicesList = new System.Windows.Forms.ListView();
            columnHeader1 = new System.Windows.Forms.ColumnHeader();
            columnHeader2 = new System.Windows.Forms.ColumnHeader();
            btnStartPing = new System.Windows.Forms.Button();
            btnStopPing = new System.Windows.Forms.Button();
            groupBox3 = new System.Windows.Forms.GroupBox();
            lblPingService = new System.Windows.Forms.Label();
            lblStatusDomain = new System.Windows.Forms.Label();
            progressBarPingServices = new System.Windows.Forms.ProgressBar();
            progressBarDomainUrl = new System.Windows.Forms.ProgressBar();
            timerCancel = new System.Windows.Forms.Timer(components);
            timerPing = new System.Windows.Forms.Timer(components);
            timerGeneral = new System.Windows.Forms.Timer(components);
            backgroundWorkerLicense = new System.ComponentModel.BackgroundWorker();
            menuStrip1.SuspendLayout();
            groupBox1.SuspendLayout();
            contextMenuStripTreeViewDomains.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { fileToolStripMenuItem, helpToolStripMenuItem });
            menuStrip1.Location = new System.Drawing.Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new System.Drawing.Size(972, 24);
            menuStrip1.TabIndex = 0;
            menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { addDomainOrURLToolStripMenuItem, loadURLPingListToolStripMenuItem, loadPingServiceListToolStripMenuItem, toolStripSeparator1, exitToolStripMenuItem });
            fileToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("fileToolStripMenuItem.Image");
            fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            fileToolStripMenuItem.Size = new System.Drawing.Size(53, 20);
            fileToolStripMenuItem.Text = "&File";
            // 
            // addDomainOrURLToolStripMenuItem
            // 
            addDomainOrURLToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("addDomainOrURLToolStripMenuItem.Image");
            addDomainOrURLToolStripMenuItem.Name = "addDomainOrURLToolStripMenuItem";
            addDomainOrURLToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            addDomainOrURLToolStripMenuItem.Text = "Add &Domain or URL";
            addDomainOrURLToolStripMenuItem.Click += addDomainOrURLToolStripMenuItem_Click;
            // 
            // loadURLPingListToolStripMenuItem
            // 
            loadURLPingListToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("loadURLPingListToolStripMenuItem.Image");
            loadURLPingListToolStripMenuItem.Name = "loadURLPingListToolStripMenuItem";
            loadURLPingListToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            loadURLPingListToolStripMenuItem.Text = "Load &URL Ping List";
            loadURLPingListToolStripMenuItem.Click += loadURLPingListToolStripMenuItem_Click;
            // 
            // loadPingServiceListToolStripMenuItem
            // 
            loadPingServiceListToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("loadPingServiceListToolStripMenuItem.Image");
            loadPingServiceListToolStripMenuItem.Name = "loadPingServiceListToolStripMenuItem";
            loadPingServiceListToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            loadPingServiceListToolStripMenuItem.Text = "Load Ping &Service List";
            loadPingServiceListToolStripMenuItem.Click += loadPingServiceListToolStripMenuItem_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(185, 6);
            // 
            // exitToolStripMenuItem
            // 
            exitToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("exitToolStripMenuItem.Image");
            exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            exitToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            exitToolStripMenuItem.Text = "E&xit";
            exitToolStripMenuItem.Click += exitToolStripMenuItem_Click;
            // 
            // helpToolStripMenuItem
            // 
            helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { productLicenseToolStripMenuItem, aboutXMLRPCPingToolToolStripMenuItem });
            helpToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("helpToolStripMenuItem.Image");
            helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            helpToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            helpToolStripMenuItem.Text = "&Help";
            // 
            // productLicenseToolStripMenuItem
            // 
            productLicenseToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("productLicenseToolStripMenuItem.Image");
            productLicenseToolStripMenuItem.Name = "productLicenseToolStripMenuItem";
            productLicenseToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            productLicenseToolStripMenuItem.Text = "Product License";
            productLicenseToolStripMenuItem.Click += productLicenseToolStripMenuItem_Click;
            // 
            // aboutXMLRPCPingToolToolStripMenuItem
            // 
            aboutXMLRPCPingToolToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("aboutXMLRPCPingToolToolStripMenuItem.Image");
            aboutXMLRPCPingToolToolStripMenuItem.Name = "aboutXMLRPCPingToolToolStripMenuItem";
            aboutXMLRPCPingToolToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            aboutXMLRPCPingToolToolStripMenuItem.Text = "About XML-RPC Ping Tool";
            aboutXMLRPCPingToolToolStripMenuItem.Click += aboutXMLRPCPingToolToolStripMenuItem_Click;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(btnAddDomain);
            groupBox1.Controls.Add(treeViewDomains);
            groupBox1.Location = new System.Drawing.Point(12, 27);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(325, 517);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            groupBox1.Text = "Domain / Sites to ping";
            // 
            // btnAddDomain
            // 
            btnAddDomain.Image = (System.Drawing.Image)resources.GetObject("btnAddDomain.Image");
            btnAddDomain.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnAddDomain.Location = new System.Drawing.Point(6, 479);
            btnAddDomain.Name = "btnAddDomain";
            btnAddDomain.Size = new System.Drawing.Size(107, 23);
            btnAddDomain.TabIndex = 1;
            btnAddDomain.Text = "  Add domain";
            btnAddDomain.UseVisualStyleBackColor = true;
            btnAddDomain.Click += btnAddDomain_Click;
            // 
            // treeViewDomains
            // 
            treeViewDomains.CheckBoxes = true;
            treeViewDomains.ContextMenuStrip = contextMenuStripTreeViewDomains;
            treeViewDomains.Location = new System.Drawing.Point(6, 22);
            treeViewDomains.Name = "treeViewDomains";
            treeViewDomains.Size = new System.Drawing.Size(313, 451);
            treeViewDomains.TabIndex = 0;
            treeViewDomains.AfterCheck += treeViewDomains_AfterCheck;
            // 
            // contextMenuStripTreeViewDomains
            // 
            contextMenuStripTreeViewDomains.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { deleteToolStripMenuItem });
            contextMenuStripTreeViewDomains.Name = "contextMenuStripTreeViewDomains";
            contextMenuStripTreeViewDomains.Size = new System.Drawing.Size(108, 26);
            // 
            // deleteToolStripMenuItem
            // 
            deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            deleteToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            deleteToolStripMenuItem.Text = "&Delete";
            deleteToolStripMenuItem.Click += deleteToolStripMenuItem_Click;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(listViewPingServicesList);
            groupBox2.Location = new System.Drawing.Point(343, 27);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(617, 421);
            groupBox2.TabIndex = 2;
            groupBox2.TabStop = false;
            groupBox2.Text = "Ping Services";
            // 
            // listViewPingServicesList
            // 
            listViewPingServicesList.BackColor = System.Drawing.SystemColors.HighlightText;
            listViewPingServicesList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeader1, columnHeader2 });
            listViewPingServicesList.FullRowSelect = true;
            listViewPingServicesList.GridLines = true;
            listViewPingServicesList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            listViewPingServicesList.HideSelection = true;
            listViewPingServicesList.Location = new System.Drawing.Point(6, 22);
            listViewPingServicesList.Name = "listViewPingServicesList";
            listViewPingServicesList.Size = new System.Drawing.Size(605, 393);
            listViewPingServicesList.TabIndex = 0;
            listViewPingServicesList.UseCompatibleStateImageBehavior = false;
            listViewPingServicesList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            columnHeader1.Text = "Host";
            columnHeader1.Width = 400;
            // 
            // columnHeader2
            // 
            columnHeader2.Text = "Status";
            columnHeader2.Width = 150;
            // 
            // btnStartPing
            // 
            btnStartPing.Image = (System.Drawing.Image)resources.GetObject("btnStartPing.Image");
            btnStartPing.Location = new System.Drawing.Point(837, 454);
            btnStartPing.Name = "btnStartPing";
            btnStartPing.Size = new System.Drawing.Size(123, 90);
            btnStartPing.TabIndex = 3;
            btnStartPing.Text = "Start Ping!";
            btnStartPing.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnStartPing.UseVisualStyleBackColor = true;
            btnStartPing.Click += btnStartPing_Click;
            // 
            // btnStopPing
            // 
            btnStopPing.Enabled = false;
            btnStopPing.Image = (System.Drawing.Image)resources.GetObject("btnStopPing.Image");
            btnStopPing.Location = new System.Drawing.Point(708, 454);
            btnStopPing.Name = "btnStopPing";
            btnStopPing.Size = new System.Drawing.Size(123, 90);
            btnStopPing.TabIndex = 4;
            btnStopPing.Text = "Stop Ping";
            btnStopPing.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnStopPing.UseVisualStyleBackColor = true;
            btnStopPing.Click += btnStopPing_Click;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(lblPingService);
            groupBox3.Controls.Add(lblStatusDomain);
            groupBox3.Controls.Add(progressBarPingServices);
            groupBox3.Controls.Add(progressBarDomainUrl);
            groupBox3.Location = new System.Drawing.Point(343, 454);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(359, 90);
            groupBox3.TabIndex = 5;
            groupBox3.TabStop = false;
            groupBox3.Text = "Status";
            // 
            // lblPingService
            // 
            lblPingService.AutoEllipsis = true;
            lblPingService.AutoSize = true;
            lblPingService.Location = new System.Drawing.Point(6, 53);
            lblPingService.Name = "lblPingService";
            lblPingService.Size = new System.Drawing.Size(76, 15);
            lblPingService.TabIndex = 3;
            lblPingService.Text = "Ping Services";
            // 
            // lblStatusDomain
            // 
            lblStatusDomain.AutoEllipsis = true;
            lblStatusDomain.AutoSize = true;
            lblStatusDomain.Location = new System.Drawing.Point(6, 21);
            lblStatusDomain.Name = "lblStatusDomain";
            lblStatusDomain.Size = new System.Drawing.Size(89, 15);
            lblStatusDomain.TabIndex = 2;
            lblStatusDomain.Text = "Domains / Sites";
            // 
            // progressBarPingServices
            // 
            progressBarPingServices.Location = new System.Drawing.Point(6, 71);
            progressBarPingServices.Name = "progressBarPingServices";
            progressBarPingServices.Size = new System.Drawing.Size(347, 10);
            progressBarPingServices.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            progressBarPingServices.TabIndex = 1;
            // 
            // progressBarDomainUrl
            // 
            progressBarDomainUrl.Location = new System.Drawing.Point(5, 39);
            progressBarDomainUrl.Name = "progressBarDomainUrl";
            progressBarDomainUrl.Size = new System.Drawing.Size(347, 10);
            progressBarDomainUrl.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            progressBarDomainUrl.TabIndex = 0;
            // 
            // timerCancel
            // 
            timerCancel.Interval = 500;
            timerCancel.Tick += timerCancel_Tick;
            // 
            // timerPing
            // 
            timerPing.Interval = 500;
            timerPing.Tick += timerPing_Tick;
            // 
            // timerGeneral
            // 
            timerGeneral.Enabled = true;
            timerGeneral.Tick += timerGeneral_Tick;
            // 
            // backgroundWorkerLicense
            // 
            backgroundWorkerLicense.DoWork += backgroundWorkerLicense_DoWork;
            backgroundWorkerLicense.RunWorkerCompleted += backgroundWorkerLicense_RunWorkerCompleted;
            // 
            // frmMainGarneMex
            // 
            AcceptButton = btnStartPing;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(972, 556);
            Controls.Add(groupBox3);
            Controls.Add(btnStopPing);
            Controls.Add(btnStartPing);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Controls.Add(menuStrip1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MainMenuStrip = menuStrip1;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmMainGarneMex";
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "XML-RPC Ping Tool   |   GarneMex.com";
            FormClosing += frmMainGarneMex_FormClosing;
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            groupBox1.ResumeLayout(false);
            contextMenuStripTreeViewDomains.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem productLicenseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutXMLRPCPingToolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadURLPingListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadPingServiceListToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnStartPing;
        private System.Windows.Forms.Button btnStopPing;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TreeView treeViewDomains;
        private System.Windows.Forms.Button btnAddDomain;
        private System.Windows.Forms.ToolStripMenuItem addDomainOrURLToolStripMenuItem;
        private System.Windows.Forms.Label lblStatusDomain;
        private System.Windows.Forms.ProgressBar progressBarPingServices;
        private System.Windows.Forms.ProgressBar progressBarDomainUrl;
        private System.Windows.Forms.Label lblPingService;
        private System.Windows.Forms.ListView listViewPingServicesList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTreeViewDomains;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.Timer timerCancel;
        private System.Windows.Forms.Timer timerPing;
        private System.Windows.Forms.Timer timerGeneral;
        private System.ComponentModel.BackgroundWorker backgroundWorkerLicense;
    }
}
