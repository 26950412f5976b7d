/*
 * Holds the descriptive and state values for one add-in as settable properties; all strings start
 * null and both flags start false.
 */
using System;

namespace GalleVan.ChemDraw.ChemDrawDotNET.AddIns
{
    public class AddInCLR : object
    {
        public string Name { get; set; } = null;
        public string Source { get; set; } = null;
        public string Description { get; set; } = null;
        public string Version { get; set; } = null;
        public bool Enabled { get; set; } = false;
        public bool CanBeUninstalled { get; set; } = false;
    }
}
