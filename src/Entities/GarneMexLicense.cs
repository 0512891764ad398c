/*
 * Holds a licence record as read from license.json; isValidLicense checks LicenseKey and
 * ProductKey against Username.
 */
namespace xmlrpc_ping_tool.Entities
{
    public class GarneMexLicense
    {
        public string Username { get; set; }
        public string Name { get; set; }
        public string MachineId { get; set; }
        public string ProductKey { get; set; }
        public string LicenseKey { get; set; }
        public string CreatedDate { get; set; }
        public string PurchaseDate { get; set; }
    }
}
