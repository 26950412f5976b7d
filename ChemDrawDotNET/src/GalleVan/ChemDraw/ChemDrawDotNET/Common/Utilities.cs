using System;
using System.Net;
using System.Net.Sockets;

namespace GalleVan.ChemDraw.ChemDrawDotNET.Common
{
    /// <summary>
    /// The <see cref="Utilities"/> class provides various utility methods.
    /// </summary>
    public class Utilities
    {
        /// <summary>
        /// Returns whether URI string is valid or not.
        /// </summary>
        /// <param name="uriString">URI to be validated</param>
        /// <returns>If URI is valid, returns true, otherwise returns false.</returns>
        public static bool IsValidUri(string uriString)
        {
            // A null or empty string is always invalid.
            if (String.IsNullOrEmpty(uriString))
            {
                return false;
            }

            if (!uriString.Contains("://"))    // Crude check to test whether protocol is present or not
            {
                uriString = "http://" + uriString;     // Appended protocol - seems to be needed for some addresses.
            }


            if (Uri.TryCreate(uriString, UriKind.Absolute, out Uri uri))
            {
                try
                {
                    // This blocks the calling thread on a DNS lookup. The result is true only if
                    // the host resolves to at least one address.
                    if (Dns.GetHostAddresses(uri.DnsSafeHost).Length == 0)
                    {
                        return false;
                    }
                }
                catch (ArgumentException)
                {
                    // Can throw if URL contains invalid characters.
                    return false;
                }
                catch (SocketException)
                {
                    return false;
                }

                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
