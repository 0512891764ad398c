/*
 * Pairs a URL with a status text, for ping services and results alike.
 */
namespace xmlrpc_ping_tool.Entities
{
    public class PingResult
    {
        public string Url { get; set; }
        public string Status { get; set; }
    }
}
