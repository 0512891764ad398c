using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using xmlrpc_ping_tool.Common;
using xmlrpc_ping_tool.Entities;
using xmlrpc_ping_tool.Utils;

namespace xmlrpc_ping_tool.Services
{
    /// <summary>
    /// Keeps domains.json in step with the domain tree.
    /// </summary>
    public class ListDomains
    {
        public void addDomainEntityToListDomains(DomainEntity domainEntity)
        {
            List<DomainEntity> list = readList();
            list.Add(domainEntity);
            writeList(list);
        }

        /// <summary>
        /// A root node's Tag is its domain's ID (loaded from the file) or its Url (just added), and
        /// its Text the domain's Name. A child's Tag is the MD5 of its URL and its Text the URL.
        /// A domain whose last URL goes is removed whole, as the tree removes its root.
        /// </summary>
        public void deleteDomainEntityFromListDomains(string nodeTag, string nodeText)
        {
            List<DomainEntity> list = readList();
            HashUtil md5 = new HashUtil();

            DomainEntity root = list.Find(d => d != null && (d.ID == nodeTag || (d.Url == nodeTag && d.Name == nodeText)));
            if (root != null)
            {
                list.Remove(root);
                writeList(list);
                return;
            }

            foreach (DomainEntity domainEntity in list)
            {
                if (domainEntity == null)
                {
                    continue;
                }

                if (domainEntity.UrlNodes.Count > 0)
                {
                    string url = domainEntity.UrlNodes.Find(u => u == nodeText && md5.md5(u) == nodeTag);
                    if (url == null)
                    {
                        continue;
                    }

                    domainEntity.UrlNodes.Remove(url);
                    if (domainEntity.UrlNodes.Count == 0)
                    {
                        list.Remove(domainEntity);
                    }
                }
                else if (domainEntity.Url == nodeText && md5.md5(domainEntity.Url) == nodeTag)
                {
                    list.Remove(domainEntity);
                }
                else
                {
                    continue;
                }

                writeList(list);
                return;
            }
        }

        private List<DomainEntity> readList()
        {
            if (!File.Exists(Globals.DomainJsonFilePath))
            {
                return new List<DomainEntity>();
            }

            return new DomainEntityJsonReader().getList(Globals.DomainJsonFilePath);
        }

        public void writeList(List<DomainEntity> list)
        {
            new FileWriter().write_content(Globals.DomainJsonFilePath, JsonConvert.SerializeObject(list, Formatting.Indented));
        }
    }
}
