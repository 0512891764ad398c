/*
 * Drives the main window's domain tree through Gui and checks both the tree and what domains.json
 * holds after a fresh start. The tests add domains through the add form, delete nodes through the
 * context menu, load a domain list file, and call ListDomains directly. Each test first points the
 * program at a new empty folder with Gui.NewHome, so no stored file carries over from another
 * test.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using xmlrpc_ping_tool.Common;
using xmlrpc_ping_tool.Entities;
using xmlrpc_ping_tool.Services;
using xmlrpc_ping_tool.Utils;

namespace xmlrpc_ping_tool.Tests
{
    public class DomainTests
    {
        /// <summary>
        /// Site A has two UrlNodes and Site B has UrlNodes null, covering a stored domain with
        /// child URLs and one without.
        /// </summary>
        private const string TwoDomains = "[{\"ID\":\"a\",\"Name\":\"Site A\",\"Url\":\"http://a.example/\",\"UrlNodes\":[\"http://a.example/one\",\"http://a.example/two\"]},"
            + "{\"ID\":\"b\",\"Name\":\"Site B\",\"Url\":\"https://b.example/\",\"UrlNodes\":null}]";

        private static string Shape(frmMainGarneMex main)
        {
            return string.Join(";", Gui.Get<TreeView>(main, "treeViewDomains").Nodes.Cast<TreeNode>()
                .Select(n => n.Text + "[" + string.Join(",", n.Nodes.Cast<TreeNode>().Select(c => c.Text)) + "]"));
        }

        /// <summary>
        /// Answers the add form: input holds the name, the URL and the UrlNodes text, in that
        /// order, and OK is then pressed. A refused input leaves the form open, so Answer calls
        /// this again with the next input.
        /// </summary>
        private static void Fill(Form form, string[] input)
        {
            Gui.Get<TextBox>(form, "txtName").Text = input[0];
            Gui.Get<TextBox>(form, "txtUrl").Text = input[1];
            Gui.Get<TextBox>(form, "txtUrlNodes").Text = input[2];
            Gui.Get<Button>(form, "btnOK").PerformClick();
        }

        /// <summary>
        /// Selects the node and runs the delete handler, which must show exactly one Confirmation
        /// box; answering Yes lets the delete go ahead.
        /// </summary>
        private static void Delete(frmMainGarneMex main, TreeNode node)
        {
            Gui.Get<TreeView>(main, "treeViewDomains").SelectedNode = node;
            Assert.Equal(new[] { "Confirmation" }, Gui.Answer(() => Gui.Click(main, "deleteToolStripMenuItem_Click"), reply: title => "Yes"));
        }

        [Fact]
        public void AddedDomainsStayAfterARestartAndBadInputIsRefused()
        {
            Gui.Run(() =>
            {
                Gui.NewHome();
                frmMainGarneMex main = Gui.Start();

                // The first input lacks a name and the second has a bad URL, so each must raise an
                // Error! box. The third is valid and gives two UrlNodes on separate lines.
                Queue<string[]> inputs = new Queue<string[]>(new[]
                {
                    new[] { "", "http://a.example/", "" },
                    new[] { "Site A", "not a url", "" },
                    new[] { "Site A", "http://a.example/", "http://a.example/one\r\nhttp://a.example/two" }
                });
                // The form's title is recorded once even though it is answered three times, then
                // one Error! is recorded per refused input.
                Assert.Equal(new[] { "Add Domain or URL", "Error!", "Error!" },
                    Gui.Answer(() => Gui.Click(main, "btnAddDomain_Click"), form => Fill(form, inputs.Dequeue())));
                // The menu item opens the same form; Site B gets no UrlNodes, and the expected
                // shape shows its own URL as its one child.
                Gui.Answer(() => Gui.Click(main, "addDomainOrURLToolStripMenuItem_Click"), form => Fill(form, new[] { "Site B", "https://b.example/", "" }));

                string expected = "Site A[http://a.example/one,http://a.example/two];Site B[https://b.example/]";
                Assert.Equal(expected, Shape(main));
                // Starting a new window reloads the tree from the stored file, so an unchanged
                // shape shows the adds were saved.
                main.Dispose();
                Assert.Equal(expected, Shape(Gui.Start()));
            });
        }

        [Fact]
        public void DeletedUrlsAndDomainsStayDeletedAfterARestart()
        {
            Gui.Run(() =>
            {
                Gui.NewHome();
                // Writing domains.json before Start makes the window load TwoDomains.
                File.WriteAllText(Globals.DomainJsonFilePath, TwoDomains);
                frmMainGarneMex main = Gui.Start();
                TreeNodeCollection roots = Gui.Get<TreeView>(main, "treeViewDomains").Nodes;

                // Removes Site A's first child and then the whole Site B root; deleting a child
                // leaves the roots in place, so roots[1] still points to Site B.
                Delete(main, roots[0].Nodes[0]);
                Delete(main, roots[1]);
                Assert.Equal("Site A[http://a.example/two]", Shape(main));
                main.Dispose();

                main = Gui.Start();
                Assert.Equal("Site A[http://a.example/two]", Shape(main));
                // Deleting Site A's last child removes the root too, as the empty shape shows, and
                // the restart confirms that this was stored.
                Delete(main, Gui.Get<TreeView>(main, "treeViewDomains").Nodes[0].Nodes[0]);
                Assert.Equal("", Shape(main));
                main.Dispose();
                Assert.Equal("", Shape(Gui.Start()));
            });
        }

        [Fact]
        public void LoadingAListReplacesTheTreeAndABadFileChangesNothing()
        {
            Gui.Run(() =>
            {
                // The ping services file gets content so that it can serve as an existing file
                // that is not a domain list.
                string dir = Gui.NewHome(pingServices: "[\"http://ping.example/\"]");
                string good = Path.Combine(dir, "three.json");
                // None of these entries has an ID; the last check shows that every stored entry
                // gets one.
                File.WriteAllText(good, "[{\"Name\":\"One\",\"Url\":\"http://one.example/\"},{\"Name\":\"Two\",\"Url\":\"http://two.example/\"},{\"Name\":\"Three\",\"Url\":\"http://three.example/\"}]");
                frmMainGarneMex main = Gui.Start();

                // An empty path and the ping services file are each refused with Error! and the
                // dialog stays open; the third call finds the queue empty and cancels.
                Queue<string> paths = new Queue<string>(new[] { "", Globals.PingServicesJsonFilePath });
                Assert.Equal(new[] { "Load URL Ping List", "Error!", "Error!" }, Gui.Answer(() => Gui.Click(main, "loadURLPingListToolStripMenuItem_Click"), form =>
                {
                    if (paths.Count == 0)
                    {
                        Gui.Get<Button>(form, "btnCancel").PerformClick();
                        return;
                    }
                    Gui.Get<TextBox>(form, "txtFilePath").Text = paths.Dequeue();
                    Gui.Get<Button>(form, "btnOK").PerformClick();
                }));
                // Neither refusal wrote domains.json.
                Assert.False(File.Exists(Globals.DomainJsonFilePath));

                Gui.Answer(() => Gui.Click(main, "loadURLPingListToolStripMenuItem_Click"), form =>
                {
                    Gui.Get<TextBox>(form, "txtFilePath").Text = good;
                    Gui.Get<Button>(form, "btnOK").PerformClick();
                });
                Assert.Equal("One[http://one.example/];Two[http://two.example/];Three[http://three.example/]", Shape(main));
                Assert.All(new DomainEntityJsonReader().getList(Globals.DomainJsonFilePath), d => Assert.False(string.IsNullOrEmpty(d.ID)));
            });
        }

        [Fact]
        public void StoredFileFollowsAddAndDeleteOfRootsAndChildren()
        {
            Gui.NewHome();
            // Calls ListDomains without the UI thread and then reads the file back to see what the
            // deletes stored.
            ListDomains listDomains = new ListDomains();
            HashUtil md5 = new HashUtil();
            listDomains.addDomainEntityToListDomains(new DomainEntity { ID = "a", Name = "Site A", Url = "http://a.example/" });
            listDomains.addDomainEntityToListDomains(new DomainEntity { ID = "b", Name = "Site B", Url = "http://b.example/", UrlNodes = new List<string> { "http://b.example/1", "http://b.example/2" } });
            listDomains.addDomainEntityToListDomains(new DomainEntity { ID = "c", Name = "Site C", Url = "http://c.example/" });

            // A root just added has its Url as Tag; a domain without UrlNodes has its own Url as child.
            listDomains.deleteDomainEntityFromListDomains("http://a.example/", "Site A");
            // Deleting Site C's only child removes the whole domain, as the single stored entry
            // below shows.
            listDomains.deleteDomainEntityFromListDomains(md5.md5("http://c.example/"), "http://c.example/");
            // Deleting one of B's two children keeps B along with the other child.
            listDomains.deleteDomainEntityFromListDomains(md5.md5("http://b.example/1"), "http://b.example/1");

            List<DomainEntity> stored = new DomainEntityJsonReader().getList(Globals.DomainJsonFilePath);
            Assert.Equal("b", Assert.Single(stored).ID);
            Assert.Equal(new[] { "http://b.example/2" }, stored[0].UrlNodes);

            // Removing B's last child leaves the stored list empty.
            listDomains.deleteDomainEntityFromListDomains(md5.md5("http://b.example/2"), "http://b.example/2");
            Assert.Empty(new DomainEntityJsonReader().getList(Globals.DomainJsonFilePath));
        }
    }
}
