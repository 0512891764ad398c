/*
 * For each domain in turn, posts an XML-RPC weblogUpdates.ping to each service and turns the reply
 * into a status string. It publishes counters, current names and a growing result list through
 * Globals for the UI thread to poll. The caller fills domains and pingServices before calling
 * startPing. cancelPing is checked before each domain and each service, so a request already sent
 * finishes before the run stops.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using xmlrpc_ping_tool.Common;
using xmlrpc_ping_tool.Entities;

namespace xmlrpc_ping_tool.Services
{
    /// <summary>
    /// Sends weblogUpdates.ping for each domain to each ping service, reporting progress through
    /// Globals. Runs on a worker thread.
    /// </summary>
    public class PingService
    {
        /// <summary>
        /// One HttpClient serves every ping; its ten-second timeout surfaces as a
        /// TaskCanceledException, which ping reports as "Timed out".
        /// </summary>
        private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

        public List<PingResult> pingServices = new List<PingResult>();
        public List<DomainEntity> domains = new List<DomainEntity>();

        public void startPing()
        {
            // ping catches its own request errors, so this try mainly ensures isPinging is cleared
            // however the loop ends.
            try
            {
                foreach (DomainEntity domain in domains)
                {
                    if (Globals.cancelPing)
                    {
                        break;
                    }

                    // The services progress bar covers one domain, so its counters and results
                    // start again with each domain.
                    Globals.currentDomain = domain.Url;
                    Globals.pingCompleted = 0;
                    Globals.pingFailed = 0;
                    Globals.completedPingServices = new List<PingResult>();

                    foreach (PingResult pingService in pingServices)
                    {
                        if (Globals.cancelPing)
                        {
                            break;
                        }

                        Globals.currentPingService = pingService.Url;

                        string status = ping(pingService.Url, domain);
                        // Any text but exactly "Success" counts as a failure, including timeouts
                        // and HTTP errors.
                        if (status == "Success")
                        {
                            Globals.pingCompleted++;
                        }
                        else
                        {
                            Globals.pingFailed++;
                        }

                        // A new list is published instead of adding to the one the UI may be
                        // reading.
                        List<PingResult> results = new List<PingResult>(Globals.completedPingServices);
                        results.Add(new PingResult { Url = pingService.Url, Status = status });
                        Globals.completedPingServices = results;
                    }

                    // A domain cut short by cancellation is not counted, so domainCompleted counts
                    // only domains finished with cancel unset.
                    if (!Globals.cancelPing)
                    {
                        Globals.domainCompleted++;
                    }
                }
            }
            finally
            {
                Globals.isPinging = false;
            }
        }

        /// <summary>
        /// "Success" when the service answers with flerror false; otherwise the service's message,
        /// the HTTP status or the error.
        /// </summary>
        private string ping(string serviceUrl, DomainEntity domain)
        {
            // The site name and then its URL go as the two string params; a null name or URL is
            // sent as an empty string.
            XElement call = new XElement("methodCall",
                new XElement("methodName", "weblogUpdates.ping"),
                new XElement("params",
                    new XElement("param", new XElement("value", new XElement("string", domain.Name ?? ""))),
                    new XElement("param", new XElement("value", new XElement("string", domain.Url ?? "")))));

            try
            {
                // The XML declaration is prepended by hand because XElement.ToString writes none;
                // DisableFormatting keeps the body on one line.
                StringContent content = new StringContent("<?xml version=\"1.0\"?>" + call.ToString(SaveOptions.DisableFormatting), Encoding.UTF8, "text/xml");

                // .Result blocks the worker until the reply or the timeout, and wraps any error in
                // an AggregateException.
                using (HttpResponseMessage response = client.PostAsync(serviceUrl, content).Result)
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        // For example, a 404 reply gives "HTTP 404 Not Found".
                        return "HTTP " + (int)response.StatusCode + " " + response.ReasonPhrase;
                    }

                    return readAnswer(response.Content.ReadAsStringAsync().Result);
                }
            }
            catch (Exception ex)
            {
                // Unwrapping lets a timeout be seen as TaskCanceledException; any other error,
                // such as an XmlException from a non-XML reply, returns its own message.
                Exception inner = ex is AggregateException ? ex.GetBaseException() : ex;
                if (inner is TaskCanceledException)
                {
                    return "Timed out";
                }
                return inner.Message;
            }
        }

        private static string readAnswer(string xml)
        {
            XElement root = XDocument.Parse(xml).Root;
            // Yields the trimmed value of the first struct member with that name anywhere under
            // the root, or null when there is none.
            Func<string, string> member = name => root.Descendants("member")
                .Where(m => (string)m.Element("name") == name)
                .Select(m => m.Element("value")?.Value.Trim())
                .FirstOrDefault();

            if (root.Name != "methodResponse")
            {
                return "Invalid response";
            }

            if (root.Element("fault") != null)
            {
                // A fault reply gives its faultString, or "Fault" when that member is missing.
                return member("faultString") ?? "Fault";
            }

            string flerror = member("flerror");
            if (flerror == null)
            {
                return "Invalid response";
            }

            // XElement.Value joins the descendant text, so <value><boolean>0</boolean></value>
            // reads as "0", which means no error.
            if (flerror == "0" || flerror == "false")
            {
                return "Success";
            }

            string message = member("message");
            // When flerror is set, the service's message is returned, or "Failed" when it is empty
            // or absent.
            return string.IsNullOrEmpty(message) ? "Failed" : message;
        }
    }
}
