/*
 * Loads the embedded ChemDrawAPI.js manifest resource as text on first access and caches it in a
 * static field, so later reads skip the stream.
 */
using System.IO;
using System.Reflection;

namespace GalleVan.ChemDraw.ChemDrawDotNET.Properties
{
    /// <summary>
    /// The library's resources: ChemDrawAPI is the add-in script (ChemDrawAPI.js, embedded).
    /// </summary>
    internal static class Resources
    {
        private static string chemDrawAPI;

        internal static string ChemDrawAPI
        {
            get
            {
                if (chemDrawAPI == null)
                {
                    // If no resource has this exact name, GetManifestResourceStream returns null
                    // and the StreamReader constructor throws.
                    using (var reader = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("GalleVan.ChemDraw.ChemDrawDotNET.Properties.ChemDrawAPI.js")))
                    {
                        chemDrawAPI = reader.ReadToEnd();
                    }
                }
                return chemDrawAPI;
            }
        }
    }
}
