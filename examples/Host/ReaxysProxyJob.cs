/*
 * Shows the proxy dialog modally with the URL given, or an empty one, and prints the outcome. Any
 * result but OK exits with 1; on OK it exits with 0, and an empty ProxyURL reads as going back to
 * the default proxy.
 */
using System;
using System.Windows.Forms;
using GalleVan.ChemDraw.ChemDrawDotNET.Reaxys;

namespace Host
{
    /// <summary>reaxys-proxy [URL]: shows the proxy dialog as the host does and prints the result.</summary>
    internal static class ReaxysProxyJob
    {
        public static int Run(string[] args)
        {
            using (var dialog = new ReaxysProxyDialog
            {
                ProxyURL = args.Length > 1 ? args[1] : "",
                ProxyHelpURL = new Uri("http://localhost/help/proxy"),
                ExampleProxyURL = new Uri("http://my.proxy/?url=https://www.reaxys.com")
            })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    Console.WriteLine("Cancelled");
                    return 1;
                }
                Console.WriteLine(dialog.ProxyURL.Length == 0 ? "OK: restore the default proxy" : "OK: ProxyURL=" + dialog.ProxyURL);
                return 0;
            }
        }
    }
}
