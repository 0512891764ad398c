using System;
using System.IO;

namespace xmlrpc_ping_tool.Utils
{
    public class DeviceUtil
    {
        /// <summary>
        /// A stable id of this computer: the MD5 of its name and, where the system keeps one,
        /// its machine-id file. Needs no WMI or registry, so it also works under Mono.
        /// </summary>
        public string GetMachineId()
        {
            string machineIdFile = "/etc/machine-id";
            string systemId = File.Exists(machineIdFile) ? File.ReadAllText(machineIdFile).Trim() : "";

            return new HashUtil().md5(Environment.MachineName + "|" + systemId).ToUpperInvariant();
        }

        public string GetUsername()
        {
            return Environment.UserName;
        }
    }
}
