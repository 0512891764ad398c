/*
 * Covers the first start, when neither a licence file nor a ping services file exists, so
 * frmInitialization runs and fetches the ping service list from
 * Globals.UpdatedPingServicesRemoteJsonFile. One test serves the list from the local python
 * server; the other points at a port nothing listens on.
 */
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using Xunit;
using xmlrpc_ping_tool.Common;
using xmlrpc_ping_tool.Entities;

namespace xmlrpc_ping_tool.Tests
{
    public class FirstStartTests
    {
        [Fact]
        public void FirstStartDownloadsTheListAndASecondKeepsTheProductKey()
        {
            using (Stub stub = new Stub())
            {
                Gui.Run(() =>
                {
                    Gui.NewHome(firstRun: true);
                    // The download URL has to be set before Start, because the first-run work
                    // happens during Start.
                    Globals.UpdatedPingServicesRemoteJsonFile = stub.Url + "/ping.services.json";

                    frmMainGarneMex main = null;
                    Assert.Equal(new[] { "frmInitialization" }, Gui.Answer(() => main = Gui.Start()));

                    GarneMexLicense license = JsonConvert.DeserializeObject<GarneMexLicense>(File.ReadAllText(Globals.LicenseJsonFilePath));
                    Assert.False(string.IsNullOrEmpty(license.ProductKey));
                    Assert.Null(license.LicenseKey);
                    // The downloaded list holds twelve entries, while the check below finds ten
                    // rows in the list view.
                    Assert.Equal(12, JsonConvert.DeserializeObject<string[]>(File.ReadAllText(Globals.PingServicesJsonFilePath)).Length);

                    Assert.StartsWith("[ UNLICENSED ]", main.Text);
                    Assert.Equal(10, Gui.Get<ListView>(main, "listViewPingServicesList").Items.Count);
                    main.Dispose();

                    // A second start opens no dialog at all and keeps the product key that the
                    // first start wrote.
                    Assert.Empty(Gui.Answer(() => Gui.Start().Dispose()));
                    Assert.Equal(license.ProductKey, JsonConvert.DeserializeObject<GarneMexLicense>(File.ReadAllText(Globals.LicenseJsonFilePath)).ProductKey);
                });
            }
        }

        [Fact]
        public void FirstStartWithTheStandInStoppedShowsTheMissingListBox()
        {
            Gui.Run(() =>
            {
                Gui.NewHome(firstRun: true);
                // FreePort releases its port at once, so nothing listens there and the download
                // fails; the Fatal Error! box follows, but license.json is still written.
                Globals.UpdatedPingServicesRemoteJsonFile = "http://localhost:" + Stub.FreePort() + "/ping.services.json";

                Assert.Equal(new[] { "frmInitialization", "Fatal Error!" }, Gui.Answer(() => Gui.Start().Dispose()));
                Assert.True(File.Exists(Globals.LicenseJsonFilePath));
            });
        }
    }
}
