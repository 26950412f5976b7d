/*
 * Checks the add-in API wrappers against the native layer. SMILES added through a Context's active
 * document must read back unchanged. A native error raised by addSMILES must surface as a managed
 * ArgumentException and leave nothing pending. Disposing a Document taken from the context must
 * not discard the context's own document.
 */
using System;
using ChemDrawAddInAPI;
using Xunit;

namespace ChemDrawDotNET.Tests
{
    public class AddInApiTests
    {
        [Fact]
        public void SmilesAddedToTheActiveDocumentIsReadBack()
        {
            using (var context = new Context("tests"))
            {
                context.getActiveDocument().addSMILES("CCO");
                Assert.Equal("CCO", context.getActiveDocument().getSMILES());
            }
        }

        [Fact]
        public void PendingNativeErrorIsThrownByTheWrapper_AndThenCleared()
        {
            using (var document = new Document())
            {
                Assert.Throws<ArgumentException>(() => document.addSMILES(""));
                // Pending must be false again once the wrapper has thrown, so the getSelection
                // call below runs without a left-over error.
                Assert.False(ChemDrawUIPINVOKE.SWIGPendingException.Pending);
                Assert.True(document.getSelection().isEmpty());
            }
        }

        [Fact]
        public void DisposingABorrowedDocumentLeavesTheHostsDocumentAlone()
        {
            using (var context = new Context("tests"))
            {
                Document borrowed = context.getActiveDocument();
                borrowed.addSMILES("CCO");
                // The test requires this Dispose to release only the wrapper: the next
                // getActiveDocument call must still see the molecule.
                borrowed.Dispose();
                Assert.Equal("CCO", context.getActiveDocument().getSMILES());
            }
        }
    }
}
