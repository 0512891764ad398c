/*
 * Main window of a desktop tool that sends pings from a list of ping-service URLs on behalf of
 * checked domain and site URLs. On start-up it sets the app-data paths in Globals, may show an
 * initialization dialog, and checks the license on a BackgroundWorker; when that check finishes,
 * the domain tree and the ping-service list are filled from their JSON files, with row limits when
 * unlicensed. Start Ping copies the checked child URLs and the listed services into a PingService
 * and runs it on a worker task. Meanwhile timerPing polls the shared Globals counters and results
 * every 500 ms to update labels, progress bars and status cells. Once Globals.isPinging reads
 * false, the timer resets that shared state, restores the controls and announces completion unless
 * Stop was pressed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Newtonsoft.Json;
using System.Linq;
using xmlrpc_ping_tool.Utils;
using xmlrpc_ping_tool.Common;
using xmlrpc_ping_tool.Services;
using xmlrpc_ping_tool.Entities;
using System.Media;

namespace xmlrpc_ping_tool
{
    public partial class frmMainGarneMex : Form
    {
        /// <summary>
        /// Switches the controls that start or change a run. Busy disables Start, the tree's
        /// context menu (so nothing can be deleted), Add domain and the three File items, and
        /// enables Stop; not busy does the reverse. It is called with true at Start Ping, and with
        /// false on each early return and when timerPing sees the run has ended. timerGeneral
        /// re-enables Add domain only while Globals.isPinging is false, so it does not undo the
        /// busy state during a run.
        /// </summary>
        private void toggleBusyMode(bool isBusy)
        {
            if (isBusy)
            {
                btnStartPing.Enabled = false;
                btnStopPing.Enabled = true;

                contextMenuStripTreeViewDomains.Enabled = false;

                btnAddDomain.Enabled = false;

                addDomainOrURLToolStripMenuItem.Enabled = false;

                loadURLPingListToolStripMenuItem.Enabled = false;
                loadPingServiceListToolStripMenuItem.Enabled = false;
            }
            else
            {
                btnStartPing.Enabled = true;
                btnStopPing.Enabled = false;

                contextMenuStripTreeViewDomains.Enabled = true;

                btnAddDomain.Enabled = true;

                addDomainOrURLToolStripMenuItem.Enabled = true;

                loadURLPingListToolStripMenuItem.Enabled = true;
                loadPingServiceListToolStripMenuItem.Enabled = true;
            }
        }

        /// <summary>
        /// Sets the paths that every other part reads from Globals before anything loads; all three
        /// JSON files live under the roaming application-data folder. The initialization dialog is
        /// modal and is shown only when the ping-services or license file is missing, so a first
        /// run blocks here until it closes.
        /// </summary>
        public frmMainGarneMex()
        {
            InitializeComponent();

            string appDataFolder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GarneMex", "XmlRpcPingTool");

            Globals.ApplicationBasePath = appDataFolder;
            Globals.LicenseJsonFilePath = System.IO.Path.Combine(appDataFolder, "license.json");
            Globals.DomainJsonFilePath = System.IO.Path.Combine(appDataFolder, "domains.json");
            Globals.PingServicesJsonFilePath = System.IO.Path.Combine(appDataFolder, "ping.services.json");

            if (!System.IO.File.Exists(Globals.PingServicesJsonFilePath) || !System.IO.File.Exists(Globals.LicenseJsonFilePath))
            {
                frmInitialization frmInitialization = new frmInitialization();
                frmInitialization.ShowDialog();
            }

            // This reads Globals.isLicensedSoftware before the background check below has started,
            // so it reflects whatever value the flag holds at this point. timerGeneral replaces
            // the title later if the check turns the flag true.
            if (!Globals.isLicensedSoftware)
            {
                this.Text = "[ UNLICENSED ] XML-RPC Ping Tool   |   GarneMex.com"; 
            }

            // Start the BackgroundWorker
            backgroundWorkerLicense.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a thread-pool thread, so validateLicense must not touch controls. It only writes
        /// Globals.isLicensedSoftware, which RunWorkerCompleted and the timers read afterwards on
        /// the UI thread.
        /// </summary>
        private void backgroundWorkerLicense_DoWork(object sender, DoWorkEventArgs e)
        {
           this.validateLicense();
        }

        /// <summary>
        /// Leaves Globals.isLicensedSoftware unchanged when license.json does not exist. Otherwise
        /// LicensingService reads the license, and its isValidLicense result overwrites the flag.
        /// </summary>
        private void validateLicense()
        {
            if (System.IO.File.Exists(Globals.LicenseJsonFilePath))
            {
                LicensingService lc = new LicensingService();

                var GarneMexLicense = lc.validateLicense();

                Globals.isLicensedSoftware = lc.isValidLicense(GarneMexLicense);
            }
        }

        /// <summary>
        /// Rebuilds the Host/Status list from ping.services.json, read as a JSON array of URL
        /// strings. Entries that fail DomainUtil.isValidUrl, and exact-text duplicates, are
        /// skipped. A missing file gets its own error box. A read or parse error, or a null
        /// deserialized list failing in the foreach, lands in the catch and shows the generic box.
        /// Either button only closes these boxes.
        /// </summary>
        private void loadPingServicesListToUI()
        {
            try
            {
                if (System.IO.File.Exists(Globals.PingServicesJsonFilePath))
                {
                    // Clear existing ListView items
                    listViewPingServicesList.Items.Clear();

                    // Read and deserialize JSON file
                    List<string> objectPingUrls = JsonConvert.DeserializeObject<List<string>>(File.ReadAllText(Globals.PingServicesJsonFilePath));

                    int maxRows = 10;
                    int rowCount = 0;

                    foreach (string pingUrl in objectPingUrls)
                    {
                        // rowCount counts only rows actually added, so skipped invalid or
                        // duplicate URLs do not use up the 10 unlicensed slots. For example, 15
                        // valid distinct URLs give rows for the first 10, and the remaining
                        // entries are iterated but ignored.
                        if (Globals.isLicensedSoftware || rowCount < maxRows)
                        {
                            if (DomainUtil.isValidUrl(pingUrl))
                            {
                                // Check if the URL already exists in the ListView
                                bool isExists = listViewPingServicesList.Items
                                                    .Cast<ListViewItem>()
                                                    .Any(item => item.Text == pingUrl);

                                if (!isExists)
                                {
                                    // Add new ListViewItem with pingUrl and placeholder text
                                    ListViewItem listViewItem = new ListViewItem(pingUrl);
                                    // Lets timerPing colour the Status cell on its own; with item
                                    // style applied to sub-items, the sub-item BackColor would be
                                    // ignored.
                                    listViewItem.UseItemStyleForSubItems = false;
                                    // Gives every row the second sub-item that timerPing indexes
                                    // as SubItems[1].
                                    listViewItem.SubItems.Add(" ");
                                    listViewPingServicesList.Items.Add(listViewItem);

                                    rowCount++;
                                }
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Error! Unable to load the ping services from ping.services.json. File not found.", "Fatal Error!", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                }
            }
            catch (Exception e)
            {
                // Handle file reading or JSON deserialization errors gracefully
                Console.WriteLine("Error reading or parsing file: " + e.Message);
                MessageBox.Show("Error! Unable to load the ping services from ping.services.json.", "Fatal Error!", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
            }
        }


        private void aboutXMLRPCPingToolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new AboutBox1().ShowDialog();  
        }

        /// <summary>
        /// Collects the work for one run and hands it to PingService on a worker task. Services
        /// come from every ListView row. Domains come from every checked second-level tree node,
        /// using that node's text as Name and Url and its Tag (the HashUtil.md5 value set when the
        /// node was built) as ID; the root nodes' own check boxes are not read. If either list is
        /// empty, a message is shown and busy mode is left. The method returns to the UI loop at
        /// the await.
        /// </summary>
        private async void btnStartPing_Click(object sender, EventArgs e)
        {
            toggleBusyMode(true);

            // Initialize variables
            Globals.totalDomains = 0;

            // Initialize PingService and populate ping services list
            PingService p = new PingService();
            Globals.totalPingServices = 0;

            // Populate ping services from ListView
            foreach (ListViewItem item in listViewPingServicesList.Items)
            {
                PingResult pr = new PingResult
                {
                    Url = item.Text,
                    Status = ""
                };

                p.pingServices.Add(pr);

                Globals.totalPingServices++;
            }

            if (p.pingServices.Count == 0)
            {
                MessageBox.Show("Hey! There's no ping services found.", "Error!");
                toggleBusyMode(false);
                return;
            }

            // Populate domains for pinging
            foreach (TreeNode rootTreeNode in treeViewDomains.Nodes)
            {
                foreach (TreeNode treeNode in rootTreeNode.Nodes)
                {
                    if (treeNode.Checked)
                    {
                        DomainEntity de = new DomainEntity
                        {
                            Name = treeNode.Text,
                            Url = treeNode.Text,
                            ID = treeNode.Tag.ToString()
                        };

                        p.domains.Add(de);

                        Globals.totalDomains++;
                    }
                }
            }

            if (p.domains.Count == 0)
            {
                MessageBox.Show("Hey! There's nothing to ping. Please make sure it's ticked and there's domain / URL added.", "Error!");
                toggleBusyMode(false);
                return;
            }

            // Initialize progress bars and globals for pinging
            Globals.isPinging = true;
            // Started before the work so that progress shows while it runs; the timer turns itself
            // off once Globals.isPinging goes false.
            timerPing.Enabled = true;

            // Initialize ProgressBar
            progressBarDomainUrl.Maximum = Globals.totalDomains;
            // The maximums are the counts collected above, e.g. 3 checked URLs and 20 services
            // give bars of 3 and 20. timerPing clamps the values to them because setting a
            // ProgressBar Value above Maximum throws.
            progressBarPingServices.Maximum = Globals.totalPingServices;

            // The counters are reset before Task.Run, so the timer's first ticks see zero progress
            // rather than the previous run's totals.
            Globals.pingCompleted = 0;
            Globals.pingFailed = 0;
            Globals.domainCompleted = 0;

            // Results left here would make timerPing colour rows from the previous run.
            Globals.completedPingServices.Clear();

            // Run PingService asynchronously
            await Task.Run(() => p.startPing());
        }

        /// <summary>
        /// Only raises Globals.cancelPing for the worker to observe. Controls and counters are
        /// restored by timerPing once Globals.isPinging turns false; that tick also clears the flag
        /// and skips the success notice.
        /// </summary>
        private void btnStopPing_Click(object sender, EventArgs e)
        {
            Globals.cancelPing = true;
            btnStopPing.Enabled = false;
        }

        private void timerCancel_Tick(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Runs on the UI thread every 500 ms while a run is active, copying the state written by
        /// the worker into the controls. A row whose URL matches an entry in
        /// Globals.completedPingServices shows that entry's status: green for exactly "Success",
        /// orange-red otherwise. Every other row gets an empty status, so a cleared list blanks the
        /// whole column.
        /// </summary>
        private void timerPing_Tick(object sender, EventArgs e)
        {
            // Update the status labels
            lblStatusDomain.Text = Globals.currentDomain;
            lblPingService.Text = Globals.currentPingService;

            // Ensure domain completed does not exceed the maximum value
            if (Globals.domainCompleted > progressBarDomainUrl.Maximum)
            {
                // Writes the clamped value back into Globals.domainCompleted, whereas the service
                // bar below clamps only the displayed value.
                Globals.domainCompleted = progressBarDomainUrl.Maximum;
            }
            progressBarDomainUrl.Value = Globals.domainCompleted;

            // Ensure ping completed and failed counts do not exceed the maximum value
            int totalPingAttempts = Globals.pingCompleted + Globals.pingFailed;
            // Successes and failures both advance the service bar, e.g. 7 completed plus 2 failed
            // shows 9 against the maximum.
            if (totalPingAttempts > progressBarPingServices.Maximum)
            {
                progressBarPingServices.Value = progressBarPingServices.Maximum;
            }
            else
            {
                progressBarPingServices.Value = totalPingAttempts;
            }

            // Update ListView items
            listViewPingServicesList.BeginUpdate();

            foreach (ListViewItem listViewItem in listViewPingServicesList.Items)
            {
                bool isExists = false;
                List<PingResult> completedResults = Globals.completedPingServices;

                if (completedResults.Count > 0)
                {
                    foreach (PingResult pingResult in completedResults)
                    {
                        // Matching is on exact text, and the loop stops at the first result with
                        // the same URL.
                        if (listViewItem.Text == pingResult.Url)
                        {
                            // Update status color and text
                            if (pingResult.Status == "Success")
                            {
                                listViewItem.SubItems[1].BackColor = Color.GreenYellow;
                            }
                            else
                            {
                                listViewItem.SubItems[1].BackColor = Color.OrangeRed;
                            }

                            listViewItem.SubItems[1].Text = pingResult.Status;
                            isExists = true;

                            break;
                        }
                    }
                }

                // Reset the status text if not found in completed results
                if (!isExists)
                {
                    listViewItem.SubItems[1].Text = "";
                }
            }

            listViewPingServicesList.EndUpdate();

            // Check if the ping operation is complete
            if (!Globals.isPinging)
            {
                // Reached on the first tick after the worker leaves isPinging false, whether the
                // run finished or was cancelled. cancelPing is captured before it is reset so that
                // the notice below can be skipped for a cancelled run. The shared counters and
                // results are cleared so the next Start begins from zero.
                toggleBusyMode(false);

                // Check if ping operation was cancelled
                bool wasCancelled = Globals.cancelPing;
                Globals.cancelPing = false;

                // Reset globals related to pinging
                Globals.pingCompleted = 0;
                Globals.pingFailed = 0;
                Globals.domainCompleted = 0;
                Globals.currentDomain = "";
                Globals.currentPingService = "";
                Globals.completedPingServices.Clear();

                // Stop the timer
                timerPing.Enabled = false;

                // Reset status labels and progress bars
                lblStatusDomain.Text = "Domain / Sites:";
                lblPingService.Text = "Ping Services:";
                progressBarDomainUrl.Value = 0;
                progressBarPingServices.Value = 0;

                //Play the Sound
                string soundPath = Path.Combine(Directory.GetCurrentDirectory(), "vistashutdown.wav");
                
                // The sound file is looked up in the process's current directory, which need not
                // be the executable's folder; if the file is absent, nothing plays.
                // SoundPlayer.Play returns without waiting for playback, and load or play errors
                // are only logged.
                if(File.Exists(soundPath)) {

                    // Play the sound using SoundPlayer
                    SoundPlayer player = new SoundPlayer(soundPath);

                    try
                    {
                        player.Load(); // Load the sound (optional)
                        player.Play(); // Play the sound
                    }
                    catch (System.Exception ex)
                    {
                        Console.WriteLine("Error playing sound: " + ex.Message);
                    }
                }

                // Show a success message if not cancelled
                if (!wasCancelled)
                {
                    // A failure to show the balloon is only logged, and the message box below
                    // still appears.
                    try
                    {
                        // Create a new NotifyIcon instance
                        NotifyIcon notifyIcon = new NotifyIcon();

                        // The tray shows no icon, and so no balloon, without one
                        notifyIcon.Icon = this.Icon;
                        notifyIcon.Visible = true;

                        // Set the title and text for the BalloonTip
                        notifyIcon.BalloonTipTitle = "Yey!";
                        notifyIcon.BalloonTipText = "Ping Completed!";

                        // Set the icon for the BalloonTip
                        notifyIcon.BalloonTipIcon = ToolTipIcon.Info; // Set the icon to Info

                        // Show the BalloonTip notification
                        notifyIcon.ShowBalloonTip(5000);

                        // Removed from the tray once the balloon is gone, not before it is seen
                        notifyIcon.BalloonTipClosed += (s, args) => notifyIcon.Dispose();
                        notifyIcon.BalloonTipClicked += (s, args) => notifyIcon.Dispose();

                    } catch(Exception ex)
                    {
                        Console.WriteLine("Error! Can't show the balloon tip. " + ex.Message);
                    }


                    // This box is modal, but timerPing is already disabled above, so no further
                    // tick can re-enter this branch while it is open.
                    MessageBox.Show("Ping Completed.", "Yey! Success!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Adds one entry from the modal add dialog to both the tree and the stored list via
        /// ListDomains; nothing happens unless the dialog returns OK. Here the root node's Tag is
        /// the entity's Url, whereas loadDomainOrSitesToTreeView uses its ID. Each child's Tag is
        /// HashUtil.md5 of its URL, the value Start Ping passes on as ID. An entity with no
        /// UrlNodes gets a single child for its Url. The new nodes start unchecked, so they are not
        /// pinged until ticked.
        /// </summary>
        private void showAddDomainOrUrl()
        {
            frmAddDomainSite frm = new frmAddDomainSite();

            if (frm.ShowDialog() == DialogResult.OK)
            {
                HashUtil md5 = new HashUtil();

                var domainEntity = frm.domainEntity;

                TreeNode rootNode = new TreeNode();
                rootNode.Text = domainEntity.Name;
                rootNode.Tag = domainEntity.Url;

                if (domainEntity.UrlNodes.Count > 0)
                {
                    foreach (var urlNode in domainEntity.UrlNodes)
                    {
                        TreeNode Node = new TreeNode();
                        Node.Text = urlNode;
                        Node.Tag = md5.md5(urlNode);

                        rootNode.Nodes.Add(Node);
                    }
                }
                else
                {
                    TreeNode Node = new TreeNode();
                    Node.Text = domainEntity.Url;
                    Node.Tag = md5.md5(domainEntity.Url);

                    rootNode.Nodes.Add(Node);
                }

                treeViewDomains.Nodes.Add(rootNode);
                new ListDomains().addDomainEntityToListDomains(domainEntity);

            }
        }

        /// <summary>
        /// Fills the tree from domains.json via DomainEntityJsonReader. isClear true replaces the
        /// current nodes; false, as used at start-up, appends to them. Every node is created
        /// checked. Null entities and null or invalid URLs are skipped, but a domain with no
        /// UrlNodes gets one child for its Url without validation. Nothing happens if the file is
        /// missing.
        /// </summary>
        private void loadDomainOrSitesToTreeView(Boolean isClear = false)
        {
            if (isClear)
            {
                treeViewDomains.Nodes.Clear();
            }

            if (System.IO.File.Exists(Globals.DomainJsonFilePath))
            {
                // These are the unlicensed limits, traced through the > checks below. The domain
                // loop breaks only once rowCount exceeds 5, so six domains load. The URL loop
                // breaks once loadSiteRowCount exceeds 10, so eleven valid URLs per domain load.
                int max_loadSitesRowCount = 10;
                int loadURLListRowPerDomainCount = 5;
                int rowCount = 0;

                HashUtil md5 = new HashUtil();

                DomainEntityJsonReader objectDomainEntityJsonReader = new DomainEntityJsonReader();
                var domainEntities = objectDomainEntityJsonReader.getList(Globals.DomainJsonFilePath);

                foreach (DomainEntity domainEntity in domainEntities)
                {
                    if (domainEntity != null)
                    {
                        if (!Globals.isLicensedSoftware && rowCount > loadURLListRowPerDomainCount)
                        {
                            break; // Exit the loop if the conditions are met
                        }

                        TreeNode rootNode = new TreeNode
                        {
                            Text = domainEntity.Name,
                            Tag = domainEntity.ID,
                            Checked = true
                        };

                        if (domainEntity.UrlNodes.Count > 0)
                        {
                            int loadSiteRowCount = 0;

                            foreach (var url in domainEntity.UrlNodes)
                            {
                                if (url != null)
                                {
                                    if (!Globals.isLicensedSoftware && loadSiteRowCount > max_loadSitesRowCount)
                                    {
                                        break; // Exit the inner loop if the conditions are met
                                    }

                                    if (DomainUtil.isValidUrl(url))
                                    {
                                        TreeNode urlNode = new TreeNode
                                        {
                                            Text = url,
                                            Tag = md5.md5(url),
                                            Checked = true
                                        };

                                        rootNode.Nodes.Add(urlNode);

                                        // Counts only URLs that passed validation, so skipped
                                        // entries do not use up the per-domain limit.
                                        loadSiteRowCount++;
                                    }
                                }
                            }
                        }
                        else
                        {
                            TreeNode urlNode = new TreeNode
                            {
                                Text = domainEntity.Url,
                                Tag = md5.md5(domainEntity.Url),
                                Checked = true
                            };

                            rootNode.Nodes.Add(urlNode);
                        }

                        treeViewDomains.Nodes.Add(rootNode);

                        rowCount++;
                    }
                }

                if (treeViewDomains.Nodes.Count > 0)
                {
                    treeViewDomains.Nodes[0].Checked = true;
                }
            }
        }

        /// <summary>
        /// The button and the File menu item open the same add dialog.
        /// </summary>
        private void btnAddDomain_Click(object sender, EventArgs e)
        {
            showAddDomainOrUrl();
        }

        private void addDomainOrURLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showAddDomainOrUrl();
        }

        /// <summary>
        /// Application.Exit closes the form with CloseReason.ApplicationExitCall, which the
        /// FormClosing handler does not cancel, so this is the path that actually quits.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(
                "Are you sure you want to exit the application?",
                "Confirmation",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Exit the application
                Application.Exit();
            }
        }

        /// <summary>
        /// The window's close button only minimizes, because a user-initiated close is cancelled.
        /// Other close reasons, such as Application.Exit or Windows shutting down, close normally.
        /// </summary>
        private void frmMainGarneMex_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true; // Resuming
                this.WindowState = FormWindowState.Minimized; //Minimized
            }
        }

        /// <summary>
        /// Checking or unchecking a node applies the same state to its whole subtree. The handler
        /// is detached meanwhile because each child's Checked change would otherwise raise
        /// AfterCheck again and repeat the recursion at every level. A parent follows its child
        /// only when that child is its only one; with siblings the parent is left alone, e.g.
        /// unticking one of three URLs keeps the domain ticked. The parent change happens after the
        /// handler is reattached, so it raises AfterCheck for the parent as well.
        /// </summary>
        private void treeViewDomains_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Temporarily remove the event handler to avoid re-entrancy
            treeViewDomains.AfterCheck -= treeViewDomains_AfterCheck;

            try
            {
                SetChildNodeCheckedState(e.Node, e.Node.Checked);
            }
            finally
            {
                // Re-attach the event handler
                treeViewDomains.AfterCheck += treeViewDomains_AfterCheck;
            }

            if (e.Node.Parent != null && e.Node.Parent.Nodes.Count == 1)
            {
                // Set only the parent node to the same check state
                e.Node.Parent.Checked = e.Node.Checked;
            }
        }

        /// <summary>
        /// Works depth-first, setting each child and then its descendants; with the handler
        /// detached, each node is visited once.
        /// </summary>
        private void SetChildNodeCheckedState(TreeNode parent, bool isChecked)
        {
            foreach (TreeNode treeNode in parent.Nodes)
            {
                treeNode.Checked = isChecked; // Set the check state of the current node

                SetChildNodeCheckedState(treeNode, isChecked); // Recursive call for children
            }
        }

        /// <summary>
        /// Deletes the selected node from the tree, then from storage via ListDomains using its Tag
        /// and text. Removing a domain's last child removes the whole domain node, but the tag and
        /// text passed on are still the child's. A root node is removed directly; its Tag is the
        /// entity ID when loaded from file, or its Url when added in this session. Storage errors
        /// are only logged, after the node is already gone from the tree.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode selectedNode = treeViewDomains.SelectedNode;

            if (selectedNode == null)
            {
                return;
            }

            // Show a confirmation dialog
            if (MessageBox.Show(
                "Are you sure you want to delete the domain/site?" + Environment.NewLine + Environment.NewLine + "     " + selectedNode.Text + Environment.NewLine + Environment.NewLine,
                "Confirmation",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes)
            {

                if (selectedNode != null)
                {
                    String nodeText = selectedNode.Text;
                    String nodeTag = selectedNode.Tag.ToString();

                    if (selectedNode.Parent != null)
                    {
                        if (selectedNode.Parent.Nodes.Count > 1)
                        {
                            selectedNode.Parent.Nodes.Remove(selectedNode);
                        }
                        else
                        {
                            treeViewDomains.Nodes.Remove(selectedNode.Parent);
                        }

                    }
                    else
                    {
                        treeViewDomains.Nodes.Remove(selectedNode);
                    }


                    try
                    {
                        new ListDomains().deleteDomainEntityFromListDomains(nodeTag, nodeText);
                    }
                    catch (System.Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
            }
        }

        private void productLicenseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the license dialog modally; this handler does not itself re-run
            // validateLicense or reload the lists.
            frmLicenseDialog frmLicenseDialog = new frmLicenseDialog();

            frmLicenseDialog.ShowDialog();
        }

        /// <summary>
        /// Polls the license flag on the WinForms timer's default 100 ms interval, since the
        /// designer sets no Interval, and keeps the UI in step. When unlicensed, only the Add
        /// domain button is gated here, not the File menu item. When licensed, the title is
        /// replaced once. Add domain is re-enabled only while no run is active, so this does not
        /// fight toggleBusyMode during a ping.
        /// </summary>
        private void timerGeneral_Tick(object sender, EventArgs e)
        {
            if (!Globals.isLicensedSoftware)
            {
                // Counts root nodes, which are domains, not URLs; with 2 domains the button is
                // enabled again.
                if (treeViewDomains.Nodes.Count >= 3)
                {
                    btnAddDomain.Enabled = false;
                }
                else if (!btnAddDomain.Enabled && !Globals.isPinging)
                {
                    btnAddDomain.Enabled = true;
                }
            }
            else
            {
                String title = "XML - RPC Ping Tool   | GarneMex.com";

                if (this.Text != title)
                {
                    this.Text = title;
                }

                if (!btnAddDomain.Enabled && !Globals.isPinging)
                {
                    btnAddDomain.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Reloads the tree with isClear true only when the dialog returns OK, replacing the
        /// current nodes and their check states with what domains.json holds.
        /// </summary>
        private void loadURLPingListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var frmLoadDomainSitesDialog = new frmLoadDomainSitesDialog();

            if (frmLoadDomainSitesDialog.ShowDialog() == DialogResult.OK)
            {
                loadDomainOrSitesToTreeView(true);
            }
        }

        /// <summary>
        /// Reloads the service list only on OK; loadPingServicesListToUI clears the existing rows
        /// first.
        /// </summary>
        private void loadPingServiceListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var frmLoadPingServiceList = new frmLoadPingServiceList();

            if (frmLoadPingServiceList.ShowDialog() == DialogResult.OK)
            {
                loadPingServicesListToUI();
            }
        }

        /// <summary>
        /// Runs on the UI thread after validateLicense finishes, so both lists load under the
        /// checked license and its row limits. If the worker threw, the exception is in e.Error,
        /// which is not read here, and the lists still load.
        /// </summary>
        private void backgroundWorkerLicense_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            loadDomainOrSitesToTreeView(false);
            loadPingServicesListToUI();
        }
    }
}
