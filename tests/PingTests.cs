/*
 * Tests the ping run against the local python server, which serves the ping service list, answers
 * XML-RPC pings and prints each one. Through the window, a full run shows a status per service and
 * a completion box, while Stop ends the run early. Calling PingService directly, Run sets the
 * static Globals state that startPing uses, and the checks cover each service's result, a non-http
 * URL and a cancelled run. One test loads a ping service file through the menu.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Xunit;
using xmlrpc_ping_tool.Common;
using xmlrpc_ping_tool.Entities;
using xmlrpc_ping_tool.Services;

namespace xmlrpc_ping_tool.Tests
{
    public class PingTests
    {
        /// <summary>
        /// Two sites with IDs and no UrlNodes, written before the window starts.
        /// </summary>
        private const string TwoSites = "[{\"ID\":\"a\",\"Name\":\"Site A\",\"Url\":\"http://a.example/\"},{\"ID\":\"b\",\"Name\":\"Site B\",\"Url\":\"http://b.example/\"}]";

        private static frmMainGarneMex StartWithStub(Stub stub)
        {
            // The list the server serves becomes the stored ping services file, so the window
            // pings the server's endpoints.
            Gui.NewHome(pingServices: new WebClient().DownloadString(stub.Url + "/ping.services.json"));
            File.WriteAllText(Globals.DomainJsonFilePath, TwoSites);
            return Gui.Start();
        }

        /// <summary>
        /// Starts pinging, optionally stops at once, and waits until timerPing is off, which marks
        /// the end of the run; returns the titles of the boxes shown meanwhile.
        /// </summary>
        private static List<string> Ping(frmMainGarneMex main, bool stop)
        {
            return Gui.Answer(() =>
            {
                Gui.Click(main, "btnStartPing_Click");
                if (stop)
                {
                    Gui.Click(main, "btnStopPing_Click");
                }
                Gui.Pump(() => !Gui.Get<Timer>(main, "timerPing").Enabled);
            });
        }

        [Fact]
        public void StartPingShowsAStatusPerServiceForEachTickedSite()
        {
            using (Stub stub = new Stub())
            {
                Gui.Run(() =>
                {
                    frmMainGarneMex main = StartWithStub(stub);

                    // A full run ends with a single completion box.
                    Assert.Equal(new[] { "Yey! Success!" }, Ping(main, false));

                    foreach (ListViewItem row in Gui.Get<ListView>(main, "listViewPingServicesList").Items)
                    {
                        // Endpoints ending in /missing answer 404 and the rest succeed; the status
                        // cell is coloured on its own, which only works with
                        // UseItemStyleForSubItems off.
                        bool served = !row.Text.EndsWith("/missing");
                        Assert.Equal(served ? "Success" : "HTTP 404 Not Found", row.SubItems[1].Text);
                        Assert.Equal(served ? Color.GreenYellow : Color.OrangeRed, row.SubItems[1].BackColor);
                        Assert.False(row.UseItemStyleForSubItems);
                    }
                    // Each site is pinged with its URL as name and URL, once at each served endpoint.
                    foreach (string site in new[] { "http://a.example/", "http://b.example/" })
                    {
                        string line = "['" + site + "', '" + site + "'] -> ok";
                        // Nine matching lines per site means nine served endpoints were pinged;
                        // the output can lag, so Pump waits up to five seconds.
                        Gui.Pump(() => { lock (stub.Output) return stub.Output.Count(l => l.EndsWith(line)) == 9; }, 5);
                    }
                });
            }
        }

        [Fact]
        public void StopPingEndsTheRunEarlyWithoutTheCompletionBox()
        {
            using (Stub stub = new Stub())
            {
                Gui.Run(() =>
                {
                    frmMainGarneMex main = StartWithStub(stub);

                    // Stopping right after the start shows no box and re-enables Start.
                    Assert.Empty(Ping(main, true));
                    Assert.True(Gui.Get<Button>(main, "btnStartPing").Enabled);
                    lock (stub.Output)
                    {
                        // A full run makes 18 pings, nine endpoints for each of two sites, so
                        // fewer shows the run ended early.
                        Assert.True(stub.Output.Count(line => line.StartsWith("ping ")) < 18);
                    }
                });
            }
        }

        [Fact]
        public void LoadingAPingServiceListReplacesTheListAndABadFileIsRefused()
        {
            Gui.Run(() =>
            {
                string dir = Gui.NewHome();
                string bad = Path.Combine(dir, "bad.json");
                string good = Path.Combine(dir, "good.json");
                File.WriteAllText(bad, "[{\"Name\":\"Site\"}]");
                // Holds an invalid URL and a duplicate, and neither appears in the list view
                // afterwards.
                File.WriteAllText(good, "[\"http://ping.example/a\", \"not a url\", \"http://ping.example/a\", \"https://ping.example/b\"]");
                frmMainGarneMex main = Gui.Start();

                Queue<string> paths = new Queue<string>(new[] { bad, good });
                // The bad file is refused and the dialog stays open; the good file is then
                // accepted and closes it.
                Assert.Equal(new[] { "Load Ping Service List", "Error!" }, Gui.Answer(() => Gui.Click(main, "loadPingServiceListToolStripMenuItem_Click"), form =>
                {
                    Gui.Get<TextBox>(form, "txtFilePath").Text = paths.Dequeue();
                    Gui.Get<Button>(form, "btnOK").PerformClick();
                }));

                Assert.Equal(new[] { "http://ping.example/a", "https://ping.example/b" },
                    Gui.Get<ListView>(main, "listViewPingServicesList").Items.Cast<ListViewItem>().Select(row => row.Text));
            });
        }

        [Fact]
        public void AnswersGiveSuccessOnlyForFlerrorFalse()
        {
            using (Stub stub = new Stub())
            {
                // A port nothing listens on, so the ping to this service fails to connect.
                string dead = "http://localhost:" + Stub.FreePort() + "/ping/1";
                string[] services = { stub.Url + "/ping/1", stub.Url + "/missing", dead };

                PingService service = Run(services, "http://site.example/", false);
                List<PingResult> results = Globals.completedPingServices;
                Assert.Equal(services, results.Select(r => r.Url));
                Assert.Equal("Success", results[0].Status);
                Assert.Equal("HTTP 404 Not Found", results[1].Status);
                // The refused connection gets a status that is neither empty nor Success.
                Assert.False(string.IsNullOrEmpty(results[2].Status) || results[2].Status == "Success");
                // One success, two failures and one domain finished.
                Assert.Equal(new[] { 1, 2, 1 }, new[] { Globals.pingCompleted, Globals.pingFailed, Globals.domainCompleted });
                Assert.False(Globals.isPinging);

                Run(services.Take(1), "ftp://site.example/", false);
                // A site URL that is not http or https gets this status for each service.
                Assert.Equal("The URL must be http or https", Globals.completedPingServices.Single().Status);

                Run(services, "http://site.example/", true);
                // With cancelPing set before the start, no service is pinged and isPinging ends
                // false; the flag is static, so it is cleared for later tests.
                Assert.Empty(Globals.completedPingServices);
                Assert.False(Globals.isPinging);
                Globals.cancelPing = false;
            }
        }

        /// <summary>
        /// Sets the static state that startPing reads and writes: a new result list, zero domains
        /// done, isPinging on, and the cancel flag. The checks that follow show that startPing
        /// returns only after the run has ended.
        /// </summary>
        private static PingService Run(IEnumerable<string> services, string url, bool cancel)
        {
            PingService service = new PingService();
            service.pingServices.AddRange(services.Select(s => new PingResult { Url = s, Status = "" }));
            service.domains.Add(new DomainEntity { Name = "Site", Url = url });
            Globals.completedPingServices = new List<PingResult>();
            Globals.domainCompleted = 0;
            Globals.isPinging = true;
            Globals.cancelPing = cancel;
            service.startPing();
            return service;
        }
    }
}
