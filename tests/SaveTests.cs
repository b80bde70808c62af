/*
 * Checks File > Save As: an unedited msh is rewritten byte for byte, an edited one reads back
 * whole, and a msh that cannot be written whole reports an error, stays unmarked and leaves an
 * existing target file as it was.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MeshManip.Tests {
    public class SaveTests {
        [Fact]
        public void AnUneditedFileIsSavedByteForByte() {
            string original = Harness.MshFile();
            MeshForm form = Harness.Open(original);
            string saved = Harness.NewPath();

            // A mesh node is selected, yet the whole msh it belongs to is saved.
            Assert.Empty(Harness.SaveAs(form, Harness.Node(form, 0, "Groups", "Group 1", "Meshes", "Mesh 0"), saved));

            Assert.Equal(File.ReadAllBytes(original), File.ReadAllBytes(saved));
        }

        [Fact]
        public void SavingWithNothingSelectedAsksForAMsh() {
            // Opening selects no node, so Save As has no msh to save.
            MeshForm form = Harness.Open(Harness.MshFile());

            Assert.Equal(new[] { "Select a msh to save" }, Harness.Click(form, "saveAsToolStripMenuItem"));
        }

        [Fact]
        public void AMshWhoseRoomCountWasRaisedSavesWhole() {
            MeshForm form = Harness.Modify(Harness.MshFile());
            Harness.Get<TextBox>(form, "roomCount").Text = "2";
            Harness.Click(form, "basicUpdate");
            string saved = Harness.NewPath();

            Assert.Empty(Harness.SaveAs(form, Harness.Tree(form).Nodes[0], saved));

            Msh read = Harness.Read(saved);
            // Raising the room count from 1 to 2 adds a room and keeps the first, hall.
            Assert.Equal(2, read.rooms.Length);
            Assert.Equal("hall", Msh.StrFromByteArray(read.rooms[0].name));
        }

        [Fact]
        public void AMshThatCannotBeWrittenWholeSaysSoAndIsNotMarkedSaved() {
            // read up to its bones, so its anchor, transform and submesh name are missing
            string cut = Harness.MshFile(cutAtBones: true);
            MeshForm form = Harness.Open();
            // The cut file is read inside Dialogs so any message the read shows is closed.
            Harness.Dialogs(() => form.readAFile(cut));
            TreeNode file = Harness.Tree(form).Nodes[0];

            var shown = Harness.SaveAs(form, file, Harness.NewPath());

            Assert.StartsWith("Error: Could not write file to disk.", Assert.Single(shown));
            // The file node's back colour is not set to white, the colour the test treats as
            // saved.
            Assert.NotEqual(Color.White, file.BackColor);

            // saved over an existing file, that file is kept as it was
            string existing = Harness.MshFile();
            byte[] before = File.ReadAllBytes(existing);
            Harness.Get<SaveFileDialog>(form, "saveFileDialog1").OverwritePrompt = false; // the dialog's own question
            Harness.SaveAs(form, file, existing);
            Assert.Equal(before, File.ReadAllBytes(existing));
        }
    }
}
