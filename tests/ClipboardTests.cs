/*
 * Checks the tree's Copy and Paste menu items across two copies of the generated msh: a mesh
 * copied in file 0 is pasted into file 1, and the outcome is read from the form's mshData and from
 * the message boxes the paste shows.
 */
using System.Windows.Forms;
using Xunit;

namespace MeshManip.Tests {
    public class ClipboardTests {
        [Fact]
        public void AMeshIsPastedFromTheGroupItWasCopiedFrom() {
            MeshForm form = Harness.Open(Harness.MshFile(), Harness.MshFile());
            Harness.Click(form, Harness.Node(form, 0, "Groups", "Group 1", "Meshes", "Mesh 0"), "copyToolStripMenuItem");

            Assert.Empty(Harness.Click(form, Harness.Node(form, 1, "Groups", "Group 0", "Meshes", "Mesh 0"), "pasteToolStripMenuItem"));

            // Group 1's mesh has material 1 while the target started with 0, so 1 proves the paste
            // took.
            Assert.Equal(1, Harness.Msh(form, 1).groups[0].meshes[0].material);
        }

        [Fact]
        public void PastingOntoAnotherTypeIsRefused() {
            MeshForm form = Harness.Open(Harness.MshFile(), Harness.MshFile());
            Harness.Click(form, Harness.Node(form, 0, "Groups", "Group 1", "Meshes", "Mesh 0"), "copyToolStripMenuItem");
            Msh.Material before = Harness.Msh(form, 1).materials[0];

            var shown = Harness.Click(form, Harness.Node(form, 1, "Materials", "Material 0"), "pasteToolStripMenuItem");

            Assert.Equal(new[] { "Cannot paste type 'Mesh' to a 'Material'!" }, shown);
            Assert.Equal(before, Harness.Msh(form, 1).materials[0]);
        }
    }
}
