using System.Collections.Generic;

namespace xmlrpc_ping_tool.Entities
{
    public class DomainEntity
    {
        private List<string> urlNodes = new List<string>();

        public string ID { get; set; }
        public string Name { get; set; }
        public string Url { get; set; }

        /// <summary>
        /// Further URLs of the site. A null read from a file becomes an empty list.
        /// </summary>
        public List<string> UrlNodes
        {
            get { return urlNodes; }
            set { urlNodes = value ?? new List<string>(); }
        }
    }
}
