using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using xmlrpc_ping_tool.Common;
using xmlrpc_ping_tool.Entities;
using xmlrpc_ping_tool.Utils;

namespace xmlrpc_ping_tool.Services
{
    public class LicensingService
    {
        /// <summary>
        /// The licence record from license.json, or an empty one when the file is missing or
        /// does not read.
        /// </summary>
        public GarneMexLicense validateLicense()
        {
            try
            {
                if (File.Exists(Globals.LicenseJsonFilePath))
                {
                    GarneMexLicense license = JsonConvert.DeserializeObject<GarneMexLicense>(File.ReadAllText(Globals.LicenseJsonFilePath));
                    if (license != null)
                    {
                        return license;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error reading license: " + ex.Message);
            }

            return new GarneMexLicense();
        }

        /// <summary>
        /// The licence key for a product key and registrant name: 40 upper-case hex digits.
        /// </summary>
        public string generateV2(string productKey, string username)
        {
            using (SHA1 hash = SHA1.Create())
            {
                byte[] bytes = hash.ComputeHash(Encoding.UTF8.GetBytes("XmlRpcPingTool.v2|" + productKey + "|" + username));
                return HashUtil.toHex(bytes).ToUpperInvariant();
            }
        }

        /// <summary>
        /// True only when the licence key belongs to the product key and name, and the product key
        /// to the name on this machine.
        /// </summary>
        public bool isValidLicense(GarneMexLicense license)
        {
            string machineId = new DeviceUtil().GetMachineId();

            return license.LicenseKey == generateV2(license.ProductKey, license.Username)
                && license.ProductKey == new HashUtil().GenerateProductKey(license.Username, machineId);
        }
    }
}
