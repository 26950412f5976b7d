// addin-api [SMILES]: creates an add-in context, adds a SMILES to its active document, reads it back,
// shows the selection's state and alerts through the container window.
using System;
using ChemDrawAddInAPI;

namespace Host
{
    internal static class AddInApiJob
    {
        public static int Run(string[] args)
        {
            using (var context = new Context("host-example"))
            {
                Console.WriteLine("API version: " + context.getAPIVersion());
                Document document = context.getActiveDocument();
                document.addSMILES(args.Length > 1 ? args[1] : "c1ccccc1O");
                Console.WriteLine(document.getName() + " SMILES: " + document.getSMILES());
                Selection selection = document.getSelection();
                Console.WriteLine("Selection empty: " + selection.isEmpty() + ", partial structure: "
                    + selection.containsPartialStructure() + ", SMILES: " + selection.getSMILES());
                context.getContainerWindow().alert("The document holds " + document.getSMILES());
            }
            return 0;
        }
    }
}
