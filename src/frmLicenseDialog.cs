/*
 * Lets the user view the current license and enter a license key. On load it fills the fields from
 * the record returned by LicensingService.validateLicense. When Globals.isLicensedSoftware is set,
 * it locks the fields and hides Cancel. Editing the name recomputes the product key from that name
 * and the machine id. OK compares the entered key with one generated from the product key and the
 * trimmed name; on a match it writes the record to the license file and sets the global licensed
 * flag.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json;
using xmlrpc_ping_tool.Common;
using xmlrpc_ping_tool.Entities;
using xmlrpc_ping_tool.Services;
using xmlrpc_ping_tool.Utils;

namespace xmlrpc_ping_tool
{
    public partial class frmLicenseDialog : Form
    {
        /// <summary>
        /// Holds the record that the dialog shows and edits. It is replaced on load, changed by
        /// name edits and serialized when OK succeeds.
        /// </summary>
        GarneMexLicense licenseLive;
        public frmLicenseDialog()
        {
            InitializeComponent();
            licenseLive = new GarneMexLicense();

        }

        private void frmLicenseDialog_Load(object sender, EventArgs e)
        { 
            
            LicensingService licensingService = new LicensingService();
            licenseLive = licensingService.validateLicense();           
            
             txtProductKey.Text = licenseLive.ProductKey;
             // Assigning a non-empty name raises TextChanged, which recomputes the product key
             // from the name and the machine id. That replaces the value just put in
             // txtProductKey.
             txtRegistrantName.Text = licenseLive.Username;
             txtLicenseKey.Text = licenseLive.LicenseKey;
             txtMachineId.Visible = false;
             txtMachineId.Text = licenseLive.MachineId;

            if (Globals.isLicensedSoftware)
            {
                btnCancel.Visible= false;
                txtLicenseKey.ReadOnly = true;
                txtRegistrantName.ReadOnly = true;
            }
            else
            {
                btnCancel.Visible = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Once the software is licensed, OK only closes the form and performs no validation.
            if (Globals.isLicensedSoftware)
            {
                this.Close();
                this.DialogResult = DialogResult.OK;               
                return;
            }

            // Any key under 30 characters, including an empty one, is rejected; the box's
            // MaxLength caps input at 64.
            if (txtLicenseKey.Text == "" || txtLicenseKey.Text.Length < 30)
            {
                MessageBox.Show("Error! License key is invalid or empty field.", "License Invalid!", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                return;
            }

            // The name is trimmed here the same way TextChanged trims it, so the product key and
            // the expected key are built from the same name.
            string username = txtRegistrantName.Text.Trim();

            LicensingService licensingService = new LicensingService();
            string validLicenseKey = licensingService.generateV2(txtProductKey.Text, username   );

            // The comparison is exact and case-sensitive.
            if (validLicenseKey != txtLicenseKey.Text)
            {
                MessageBox.Show("Error! License key is invalid.", "Invalid License!", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                return;
            }
            //Write the license key in lcense.json
            try
            {
                // A failed write is only logged. The licensed flag below is still set, so the
                // dialog treats the software as licensed for this session.
                licenseLive.LicenseKey = validLicenseKey;
                licenseLive.Username = username;
                licenseLive.Name = username;
                licenseLive.PurchaseDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                string json = JsonConvert.SerializeObject(licenseLive, Formatting.Indented);
                new FileWriter().write_content(Globals.LicenseJsonFilePath, json);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Write failed: " + ex.Message);
            }
            Globals.isLicensedSoftware = true;

            MessageBox.Show("Thank you for purchasing the license.", "Licensed!", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);


            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Runs on every keystroke and rebuilds the product key, so the key shown always matches
        /// the current trimmed name.
        /// </summary>
        private void txtRegistrantName_TextChanged(object sender, EventArgs e)
        {
            DeviceUtil deviceUtil = new DeviceUtil();
            string deviceId = deviceUtil.GetMachineId();
            string username = txtRegistrantName.Text.Trim();

            licenseLive.Username = username;
            licenseLive.MachineId = deviceId;
            licenseLive.ProductKey = new HashUtil().GenerateProductKey(username, deviceId);
            txtProductKey.Text = licenseLive.ProductKey;
        }
    }
}
