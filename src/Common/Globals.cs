using System.Collections.Generic;
using System.Configuration;
using xmlrpc_ping_tool.Entities;

namespace xmlrpc_ping_tool.Common
{
    /// <summary>
    /// State shared by the forms and the ping worker.
    /// </summary>
    public static class Globals
    {
        public static string ApplicationBasePath;
        public static string LicenseJsonFilePath;
        public static string DomainJsonFilePath;
        public static string PingServicesJsonFilePath;

        public static string UpdatedPingServicesRemoteJsonFile = ConfigurationManager.AppSettings["UpdatedPingServicesRemoteJsonFile"];

        public static bool isLicensedSoftware = false;
        public static volatile bool isPinging = false;
        public static volatile bool cancelPing = false;

        public static int totalDomains = 0;
        public static int totalPingServices = 0;
        public static int pingCompleted = 0;
        public static int pingFailed = 0;
        public static int domainCompleted = 0;

        public static string currentDomain = "";
        public static string currentPingService = "";

        /// <summary>
        /// The results of the domain being pinged. The worker never changes a list that has been
        /// published here: it assigns a new one, so the UI thread can enumerate it at any time.
        /// </summary>
        public static List<PingResult> completedPingServices = new List<PingResult>();
    }
}
