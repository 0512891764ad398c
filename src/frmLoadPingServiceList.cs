/*
 * Swaps the base dialog's list replacement for one that parses the chosen file as a JSON array of
 * strings and rewrites the ping services file with it, indented.
 */
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using xmlrpc_ping_tool.Common;
using xmlrpc_ping_tool.Utils;

namespace xmlrpc_ping_tool
{
    /// <summary>
    /// The file dialog of frmLoadDomainSitesDialog, replacing ping.services.json: an array of URL
    /// strings.
    /// </summary>
    public class frmLoadPingServiceList : frmLoadDomainSitesDialog
    {
        public frmLoadPingServiceList()
        {
            this.Text = "Load Ping Service List";
        }

        protected override void replaceList(string path)
        {
            List<string> pingUrls = JsonConvert.DeserializeObject<List<string>>(File.ReadAllText(path));

            // A file holding the JSON literal null parses to null without throwing; throwing here
            // makes btnOK_Click show its error box and leaves the stored file as it was.
            if (pingUrls == null)
            {
                throw new JsonException("The file holds no list.");
            }

            new FileWriter().write_content(Globals.PingServicesJsonFilePath, JsonConvert.SerializeObject(pingUrls, Formatting.Indented));
        }
    }
}
