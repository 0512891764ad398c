/*
 * Collects a domain's name, main URL and optional further URLs, and checks them. On OK it leaves a
 * new DomainEntity in a public field, which the caller reads after the dialog closes with
 * DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using xmlrpc_ping_tool.Entities;
using xmlrpc_ping_tool.Utils;

namespace xmlrpc_ping_tool
{
    public partial class frmAddDomainSite : Form
    {
        public DomainEntity domainEntity;

        public frmAddDomainSite()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            string url = txtUrl.Text.Trim();

            // The check runs after trimming, so text of only spaces counts as empty; on error the
            // dialog stays open.
            if (name == "" || url == "")
            {
                MessageBox.Show("Error! The name and the URL are required.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Each further URL is one line; blank lines are skipped.
            List<string> urlNodes = new List<string>();
            foreach (string line in txtUrlNodes.Lines)
            {
                if (line.Trim() != "")
                {
                    urlNodes.Add(line.Trim());
                }
            }

            foreach (string checkUrl in new List<string>(urlNodes) { url })
            {
                if (!DomainUtil.isValidUrl(checkUrl))
                {
                    MessageBox.Show("Error! Invalid URL: " + checkUrl, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // A new GUID becomes the ID, which ListDomains matches against a root node's Tag once
            // the domain is loaded from the file.
            domainEntity = new DomainEntity
            {
                ID = Guid.NewGuid().ToString(),
                Name = name,
                Url = url,
                UrlNodes = urlNodes
            };

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // domainEntity stays null on Cancel unless an earlier OK had already set it.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
