using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using xmlrpc_ping_tool.Entities;

namespace xmlrpc_ping_tool.Utils
{
    public class DomainEntityJsonReader
    {
        /// <summary>
        /// Reads a JSON array of domains. Throws when the file does not read as one; a file
        /// holding just null gives an empty list.
        /// </summary>
        public List<DomainEntity> getList(string path)
        {
            return JsonConvert.DeserializeObject<List<DomainEntity>>(File.ReadAllText(path)) ?? new List<DomainEntity>();
        }
    }
}
