/*
 * Writes text to a file, creating it or replacing its content.
 */
using System.IO;

namespace xmlrpc_ping_tool.Utils
{
    public class FileWriter
    {
        public void write_content(string path, string text)
        {
            File.WriteAllText(path, text);
        }
    }
}
