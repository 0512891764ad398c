/*
 * Covers licence handling and two small windows. The licence tests start from a first-run folder
 * whose download URL points at a port nothing listens on, so license.json gets written without a
 * ping list. They check the stored product key, that none of the keys given validates, and that
 * the licence dialog refuses keys without touching the stored file. The other tests check the
 * About box, and that closing only minimizes while Exit asks first.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;
using xmlrpc_ping_tool.Common;
using xmlrpc_ping_tool.Entities;
using xmlrpc_ping_tool.Services;
using xmlrpc_ping_tool.Utils;

namespace xmlrpc_ping_tool.Tests
{
    public class LicenceTests
    {
        [Fact]
        public void TheInitializationsLicenceFileReadsAsUnlicensedAndAWrongKeyIsRefused()
        {
            Gui.Run(() =>
            {
                Gui.NewHome(firstRun: true);
                Globals.UpdatedPingServicesRemoteJsonFile = "http://localhost:" + Stub.FreePort() + "/ping.services.json";
                // Shown without Answer, so the dialog has to close by itself.
                new frmInitialization().ShowDialog();

                LicensingService licensing = new LicensingService();
                GarneMexLicense license = licensing.validateLicense();
                // The product key is derived from the stored user name and this machine's ID.
                Assert.Equal(new HashUtil().GenerateProductKey(license.Username, new DeviceUtil().GetMachineId()), license.ProductKey);
                Assert.False(licensing.isValidLicense(license));

                // A 40-character key of a single letter does not validate either.
                license.LicenseKey = new string('A', 40);
                Assert.False(licensing.isValidLicense(license));

                // An unreadable or missing file still gives a licence object, with a null product
                // key, rather than an exception.
                File.WriteAllText(Globals.LicenseJsonFilePath, "not json");
                Assert.Null(licensing.validateLicense().ProductKey);
                File.Delete(Globals.LicenseJsonFilePath);
                Assert.Null(licensing.validateLicense().ProductKey);
            });
        }

        [Fact]
        public void TheLicenceDialogRefusesEmptyShortAndWrongKeys()
        {
            Gui.Run(() =>
            {
                Gui.NewHome(firstRun: true);
                Globals.UpdatedPingServicesRemoteJsonFile = "http://localhost:" + Stub.FreePort() + "/ping.services.json";
                frmMainGarneMex main = null;
                // Answering every message box with OK gets past the failed download during start.
                Gui.Answer(() => main = Gui.Start(), reply: title => "OK");
                string stored = File.ReadAllText(Globals.LicenseJsonFilePath);

                // Keys tried in turn: empty, too short, and 40 characters of the wrong value; once
                // they run out, the dialog is cancelled.
                Queue<string> keys = new Queue<string>(new[] { "", "SHORTKEY", new string('B', 40) });
                string productKey = null;
                List<string> seen = Gui.Answer(() => Gui.Click(main, "productLicenseToolStripMenuItem_Click"), form =>
                {
                    TextBox txtProductKey = Gui.Get<TextBox>(form, "txtProductKey");
                    // On the first call only, the shown product key is kept and the registrant
                    // name is changed, which must change the key displayed.
                    if (productKey == null)
                    {
                        productKey = txtProductKey.Text;
                        Gui.Get<TextBox>(form, "txtRegistrantName").Text = "Someone Else";
                        Assert.NotEqual(productKey, txtProductKey.Text);
                    }
                    if (keys.Count == 0)
                    {
                        Gui.Get<Button>(form, "btnCancel").PerformClick();
                        return;
                    }
                    Gui.Get<TextBox>(form, "txtLicenseKey").Text = keys.Dequeue();
                    Gui.Get<Button>(form, "btnOK").PerformClick();
                });

                // The empty and short keys both raise License Invalid!, while the wrong
                // 40-character key raises Invalid License!.
                Assert.Equal(new[] { "Software License", "License Invalid!", "License Invalid!", "Invalid License!" }, seen);
                Assert.False(string.IsNullOrEmpty(productKey));
                Assert.False(Globals.isLicensedSoftware);
                // None of the refusals touched the stored licence file.
                Assert.Equal(stored, File.ReadAllText(Globals.LicenseJsonFilePath));
                // Waits up to a second for the title to show the unlicensed state.
                Gui.Pump(() => main.Text.StartsWith("[ UNLICENSED ]"), 1);
            });
        }

        [Fact]
        public void AboutShowsTheProgramAndCloses()
        {
            Gui.Run(() =>
            {
                Gui.NewHome();
                frmMainGarneMex main = Gui.Start();
                string version = null;
                Assert.Equal(new[] { "About XML-RPC Ping Tool" }, Gui.Answer(() => Gui.Click(main, "aboutXMLRPCPingToolToolStripMenuItem_Click"), form =>
                {
                    // The label is read before OK closes the box.
                    version = Gui.Get<Label>(form, "labelVersion").Text;
                    Gui.Get<Button>(form, "okButton").PerformClick();
                }));
                Assert.Equal("Version 1.0.0.0", version);
            });
        }

        [Fact]
        public void CloseMinimizesAndExitAsksThenEnds()
        {
            Gui.Run(() =>
            {
                Gui.NewHome();
                frmMainGarneMex main = Gui.Start();

                // Closing only minimizes, which Xvfb shows only with a window manager.
                main.Close();
                Assert.False(main.IsDisposed);
                // Answering No keeps the window, and a later Yes disposes it.
                Assert.Equal(new[] { "Confirmation" }, Gui.Answer(() => Gui.Click(main, "exitToolStripMenuItem_Click"), reply: title => "No"));
                Assert.False(main.IsDisposed);

                Gui.Answer(() => Gui.Click(main, "exitToolStripMenuItem_Click"), reply: title => "Yes");
                Assert.True(main.IsDisposed);

                // The quit message that ends the program's message loop is taken here.
                Application.DoEvents();
            });
        }
    }
}
