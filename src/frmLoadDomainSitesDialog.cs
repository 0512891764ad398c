using System;
using System.IO;
using System.Windows.Forms;
using xmlrpc_ping_tool.Entities;
using xmlrpc_ping_tool.Services;
using xmlrpc_ping_tool.Utils;

namespace xmlrpc_ping_tool
{
    /// <summary>
    /// Lets the user pick a JSON file that replaces a stored list; this one replaces domains.json.
    /// </summary>
    public partial class frmLoadDomainSitesDialog : Form
    {
        public frmLoadDomainSitesDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the chosen file and replaces the stored list with it. Throws when the file does not
        /// read as a list in the stored file's format.
        /// </summary>
        protected virtual void replaceList(string path)
        {
            var list = new DomainEntityJsonReader().getList(path);

            // Deleting a domain from the tree finds it by its ID.
            foreach (DomainEntity domainEntity in list)
            {
                if (domainEntity != null && (string.IsNullOrEmpty(domainEntity.Name) || string.IsNullOrEmpty(domainEntity.Url)))
                {
                    throw new FormatException("A domain has no name or URL.");
                }

                if (domainEntity != null && string.IsNullOrEmpty(domainEntity.ID))
                {
                    domainEntity.ID = Guid.NewGuid().ToString();
                }
            }

            new ListDomains().writeList(list);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtFilePath.Text = openFileDialog1.FileName;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string path = txtFilePath.Text.Trim();

            if (path == "" || !File.Exists(path))
            {
                MessageBox.Show("Error! Please choose a file.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                replaceList(path);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error reading or parsing file: " + ex.Message);
                MessageBox.Show("Error! The file is not a valid list.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
