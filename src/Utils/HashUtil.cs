using System.Security.Cryptography;
using System.Text;

namespace xmlrpc_ping_tool.Utils
{
    public class HashUtil
    {
        /// <summary>
        /// Lower-case hex MD5 of the UTF-8 text.
        /// </summary>
        public string md5(string text)
        {
            using (MD5 hash = MD5.Create())
            {
                return toHex(hash.ComputeHash(Encoding.UTF8.GetBytes(text ?? "")));
            }
        }

        /// <summary>
        /// The product key of a user on a machine: four groups of eight upper-case hex digits
        /// (35 characters), different when either input differs.
        /// </summary>
        public string GenerateProductKey(string username, string machineId)
        {
            string hex = md5((username ?? "") + "|" + (machineId ?? "")).ToUpperInvariant();

            return string.Join("-", hex.Substring(0, 8), hex.Substring(8, 8), hex.Substring(16, 8), hex.Substring(24, 8));
        }

        public static string toHex(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in bytes)
            {
                sb.Append(b.ToString("x2"));
            }
            return sb.ToString();
        }
    }
}
