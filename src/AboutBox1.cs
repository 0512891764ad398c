/*
 * Fills the About dialog from the executing assembly's metadata once the designer has built its
 * labels; the OK button closes it.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace xmlrpc_ping_tool
{
    public partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            // Must come first, because the labels written below are created here.
            InitializeComponent();

            Assembly assembly = Assembly.GetExecutingAssembly();
            // When the attribute is absent, product is null and the title reads just "About ".
            string product = assembly.GetCustomAttribute<AssemblyProductAttribute>()?.Product;

            this.Text = "About " + product;
            labelProductName.Text = product;
            labelVersion.Text = "Version " + assembly.GetName().Version;
            labelCompanyName.Text = assembly.GetCustomAttribute<AssemblyCompanyAttribute>()?.Company;
            labelCopyright.Text = assembly.GetCustomAttribute<AssemblyCopyrightAttribute>()?.Copyright;
            labelDescription.Text = assembly.GetCustomAttribute<AssemblyDescriptionAttribute>()?.Description;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
