using System;

namespace xmlrpc_ping_tool.Utils
{
    public class DomainUtil
    {
        /// <summary>
        /// True for an absolute http or https URL.
        /// </summary>
        public static bool isValidUrl(string text)
        {
            Uri uri;
            return Uri.TryCreate(text, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }
    }
}
