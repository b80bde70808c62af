/*
 * Exercises the Modify panels one at a time: each test opens the generated msh, clicks Edit >
 * Modify on a tree node to show that node's panel, sets its controls through reflection and clicks
 * its Update button. Results are checked in the form's mshData, in the tree's node texts, in the
 * message boxes shown and, for the basic panel, in the file written by Save As and read back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MeshManip.Tests {
    public class PanelTests {
        [Fact]
        public void TheBasicPanelSetsFlagsAndCreatesWhatIsTurnedOn() {
            MeshForm form = Harness.Modify(Harness.MshFile(bones: false));
            Harness.Get<CheckBox>(form, "basicHideHead").Checked = true;
            Harness.Get<CheckBox>(form, "basicHasWall").Checked = true;
            Harness.Get<CheckBox>(form, "basicHasDeformGroup").Checked = true;
            Harness.Get<TextBox>(form, "transformCount").Text = "3";
            Harness.Get<TextBox>(form, "basicAnchorCount").Text = "2";
            // Not a number: the update logs the parse failure yet still applies every other field,
            // and the room count reads back as 0.
            Harness.Get<TextBox>(form, "roomCount").Text = "many";
            Assert.Contains("Parse", Harness.ConsoleOut(() => Harness.Click(form, "basicUpdate"))); // with its stack trace
            string saved = Harness.NewPath();
            // Saving and reading back checks that what the update created is written in the layout
            // Msh reads.
            Assert.Empty(Harness.SaveAs(form, Harness.Tree(form).Nodes[0], saved));

            Msh read = Harness.Read(saved);
            Assert.True(read.hideHead);
            // The wall and deform group are created empty: no vertices and 32 zero bytes.
            Assert.Equal(0, read.wall.vertexCount);
            Assert.Equal(new byte[32], read.deformGroup.u0);
            Assert.Equal(3, read.transforms.Length);
            // Raising the anchor count from 1 to 2 keeps the first anchor, hand, and appends one
            // with no name.
            Assert.Equal(new[] { "hand", "" }, read.anchors.Select(a => Msh.StrFromByteArray(a.name)));
            Assert.Equal(0, read.roomCount);
            Assert.Contains("Wall", Harness.Tree(form).Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));

            // an anchor count that is not a number is read as 0, as the other counts are
            Harness.Get<TextBox>(form, "basicAnchorCount").Text = "many";
            Harness.Click(form, Harness.Tree(form).Nodes[0], "basicUpdate");
            Assert.Equal(0, Harness.Msh(form, 0).anchorCount);
        }

        [Fact]
        public void TurningBonesOnLoadsTheDefaultSkeleton() {
            MeshForm form = Harness.Modify(Harness.MshFile(bones: false));
            TreeNode file = Harness.Tree(form).Nodes[0];

            Harness.Get<CheckBox>(form, "basicHasBones").Checked = true;
            Harness.Click(form, "basicUpdate");

            string[] names = { "root", "spine", "arm_l", "arm_r", "leg_l", "leg_r" };
            Msh msh = Harness.Msh(form, 0);
            Assert.Equal(names, msh.bones.Select(b => Msh.StrFromByteArray(b.name)));
            // The Bones node's text is rebuilt to show the new count.
            Assert.Equal("Bones (6) 6", Harness.Node(form, 0, "Bones").Text);
            string saved = Harness.NewPath();
            Assert.Empty(Harness.SaveAs(form, file, saved));
            // The skeleton also survives a save and reread, in the same order.
            Assert.Equal(names, Harness.Read(saved).bones.Select(b => Msh.StrFromByteArray(b.name)));
        }

        [Fact]
        public void ImagesAreRenamedAddedAndLongNamesRefused() {
            MeshForm form = Harness.Modify(Harness.MshFile(), "Images");
            var list = Harness.Get<ListBox>(form, "imageList");
            var name = Harness.Get<TextBox>(form, "imageName");

            // Selecting an entry fills imageName with that image's name.
            list.SelectedIndex = 1;
            Assert.Equal("tex1.tga", name.Text);
            name.Text = "stone.tga";
            Harness.Click(form, "imageUpdate");
            // Index 2, one past the last of the two images, adds a new image on Update.
            list.SelectedIndex = 2;
            name.Text = "new.tga";
            Harness.Click(form, "imageUpdate");
            list.SelectedIndex = 0;
            // 33 characters, one over the limit; the refused name leaves tex0.tga as it was.
            name.Text = new string('x', 33);
            var shown = Harness.Click(form, "imageUpdate");

            Assert.Equal(new[] { "Error: Image file name too long, 32 characters max." }, shown);
            Msh msh = Harness.Msh(form, 0);
            Assert.Equal(new[] { "tex0.tga", "stone.tga", "new.tga" }, msh.textureNames.Select(Msh.StrFromByteArray));
            // The Images node's count follows the added image.
            Assert.Equal("Images (3)", Harness.Node(form, 0, "Images").Text);
        }

        [Fact]
        public void EveryMaterialFieldIsShownAndWrittenBackAndNewAddsOne() {
            MeshForm form = Harness.Modify(Harness.MshFile(), "Materials");
            var list = Harness.Get<ListBox>(form, "materialList");
            Msh msh = Harness.Msh(form, 0);
            Msh.Material before = msh.materials[1];

            // Material 1 was written with lightmap byte 255 and flat-map alpha byte 200, which
            // these controls show.
            list.SelectedIndex = 1;
            Assert.Equal(2, Harness.Get<ComboBox>(form, "lightmapCombo").SelectedIndex); // 255: "None"
            Assert.Equal(200, Harness.Get<NumericUpDown>(form, "materialFlatMapAlpha").Value);
            // Update with nothing changed must give back an equal material, so every field, flag
            // bits included, round-trips through the panel's controls.
            Harness.Click(form, "materialUpdate");
            Assert.Equal(before, msh.materials[1]);

            Harness.Get<CheckBox>(form, "materialAlphaNotCombined").Checked = false;
            Harness.Get<NumericUpDown>(form, "materialScrollUp").Value = 9;
            // Diffuse combo index 2 stores 255, the same value lightmap index 2 shows.
            Harness.Get<ComboBox>(form, "diffuseCombo").SelectedIndex = 2;
            Harness.Click(form, "materialUpdate");
            Assert.False(msh.materials[1].alphaNotCombined);
            Assert.Equal(9, msh.materials[1].scrollUp);
            Assert.Equal(255, msh.materials[1].diffuse);

            // Index 2, one past the two materials, shows an unchecked materialAlpha box and is
            // appended on Update, raising materialCount to 3.
            list.SelectedIndex = 2;
            Assert.False(Harness.Get<CheckBox>(form, "materialAlpha").Checked);
            Harness.Get<ComboBox>(form, "environmentCombo").SelectedIndex = 1;
            Harness.Click(form, "materialUpdate");
            Assert.Equal(3, msh.materialCount);
            Assert.Equal(1, msh.materials[2].environment);
        }

        [Fact]
        public void AGroupIsRenamed() {
            MeshForm form = Harness.Modify(Harness.MshFile(), "Groups");
            // Group 1's name was written as head when the file was generated with names.
            Harness.Get<ListBox>(form, "groupNameList").SelectedIndex = 1;
            Assert.Equal("head", Harness.Get<TextBox>(form, "groupNameName").Text);

            Harness.Get<TextBox>(form, "groupNameName").Text = "hat";
            Assert.Empty(Harness.Click(form, "groupNameUpdate"));

            // The tree node's text carries the new name after the group number.
            Assert.Equal("Group 1 hat", Harness.Node(form, 0, "Groups", "Group 1").Text);

            Harness.Get<TextBox>(form, "groupNameName").Text = new string('x', 33);
            // A 33-character name is refused and the previous name, hat, is kept.
            var shown = Harness.Click(form, "groupNameUpdate");

            Assert.Equal(new[] { "Error: Group name too long, 32 characters max." }, shown);
            Assert.Equal("hat", Msh.StrFromByteArray(Harness.Msh(form, 0).groups[1].name));
        }

        [Fact]
        public void RenamingAGroupWithoutNameFlagsWarnsThatItWillNotBeSaved() {
            // Generated with names off, so the name flags are clear and the panel warns on a
            // rename.
            MeshForm form = Harness.Modify(Harness.MshFile(names: false), "Groups");
            Harness.Get<TextBox>(form, "groupNameName").Text = "hat";

            var shown = Harness.Click(form, "groupNameUpdate");

            Assert.StartsWith("Warning: You have entered a name, but neither the hasNames nor the hasNames2", Assert.Single(shown));
        }

        [Fact]
        public void AnAnchorsNameAndPositionsAreWrittenBack() {
            MeshForm form = Harness.Modify(Harness.MshFile(), "Anchors");
            // The anchor's twelve floats were written as 0, 0.5, ... 5.5, so row 2, column 1, the
            // eighth, holds 3.5.
            Assert.Equal("3.5", Harness.Get<TextBox>(form, "anchorPos21").Text);

            Harness.Get<TextBox>(form, "anchorName").Text = "grip";
            Harness.Get<TextBox>(form, "anchorPos21").Text = "-4.25";
            Harness.Click(form, "anchorUpdate");

            Msh.Anchor anchor = Harness.Msh(form, 0).anchors[0];
            Assert.Equal("grip", Msh.StrFromByteArray(anchor.name));
            Assert.Equal(-4.25f, anchor.position[2][1]);
            // Untouched fields are written back unchanged: position[3][2], the twelfth float,
            // stays 5.5.
            Assert.Equal(5.5f, anchor.position[3][2]);

            Harness.Get<TextBox>(form, "anchorName").Text = new string('x', 33);
            var shown = Harness.Click(form, "anchorUpdate");

            Assert.Equal(new[] { "Error: Anchor name too long, 32 characters max." }, shown);
            Assert.Equal("grip", Msh.StrFromByteArray(Harness.Msh(form, 0).anchors[0].name));
        }

        [Fact]
        public void TheVertexPanelShowsAndWritesAVertexsWeights() {
            // Modify on the mesh's Vertex Count node shows the vertex panel.
            MeshForm form = Harness.Modify(Harness.MshFile(), "Groups", "Group 1", "Meshes", "Mesh 0", "Vertex Count");
            Harness.Get<NumericUpDown>(form, "vertexVertexID").Value = 1;
            // Vertex 1 lies at (2,2,2) and is weighted to bone 1, arm_l, alone.
            Assert.Equal("2", Harness.Get<TextBox>(form, "vertexPosX").Text);
            Assert.Equal(1, Harness.Get<ListBox>(form, "vertexBone1").SelectedIndex);

            // Adds arm_r in the second slot and splits the strength evenly.
            Harness.Get<ListBox>(form, "vertexBone2").SelectedIndex = 2;
            Harness.Get<TextBox>(form, "vertexStrength1").Text = "0.5";
            Harness.Get<TextBox>(form, "vertexStrength2").Text = "0.5";
            Assert.Empty(Harness.Click(form, "vertexUpdate"));

            Msh.Weight weight = Harness.Msh(form, 0).groups[1].meshes[0].weights[1];
            Assert.Equal(new byte[] { 1, 2, 0, 0 }, weight.boneID);
            Assert.Equal(new[] { 0.5f, 0.5f, 0, 0 }, weight.strength);
        }

        [Fact]
        public void StrengthsThatDoNotAddToOneAreSummedAndWarnedAbout() {
            MeshForm form = Harness.Modify(Harness.MshFile(), "Groups", "Group 0", "Meshes", "Mesh 0", "Vertex Count");
            // Vertex 0 starts at strength 1 in slot 1; with 0.5 there and 0.25 in slot 3 the
            // strengths sum to 0.75.
            Harness.Get<TextBox>(form, "vertexStrength1").Text = "0.5";
            Harness.Get<TextBox>(form, "vertexStrength3").Text = "0.25";

            Harness.Click(form, "vertexCalcStrengths");
            Assert.Equal("0.75", Harness.Get<TextBox>(form, "vertexStrengthSum").Text);
            // Update warns about the sum but still writes the strengths.
            var shown = Harness.Click(form, "vertexUpdate");

            Assert.StartsWith("Warning: Your Bone Strengths don't add very closely to 1", Assert.Single(shown));
            Assert.Equal(0.25f, Harness.Msh(form, 0).groups[0].meshes[0].weights[0].strength[2]);
        }

        [Fact]
        public void ThePositionSearchPicksTheClosestVertexOrSaysNothingIsClose() {
            MeshForm form = Harness.Modify(Harness.MshFile(), "Groups", "Group 0", "Meshes", "Mesh 0", "Vertex Count");
            // (1.8, 2, 2.1) lies about 0.22 from vertex 1 at (2,2,2), so the search selects it.
            Harness.Get<TextBox>(form, "vertexPosX").Text = "1.8";
            Harness.Get<TextBox>(form, "vertexPosY").Text = "2";
            Harness.Get<TextBox>(form, "vertexPosZ").Text = "2.1";
            Assert.Empty(Harness.Click(form, "vertexFindNearest"));
            Assert.Equal(1, Harness.Get<NumericUpDown>(form, "vertexVertexID").Value);

            // Now (9, 2, 2.1), 7 from vertex 1: the search reports nothing close and leaves the
            // selection at 1.
            Harness.Get<TextBox>(form, "vertexPosX").Text = "9";
            var shown = Harness.Click(form, "vertexFindNearest");

            Assert.Equal(new[] { "Nothing even close to the coordinates you entered" }, shown);
            Assert.Equal(1, Harness.Get<NumericUpDown>(form, "vertexVertexID").Value);
        }

        [Fact]
        public void AboutShowsTheVersion() {
            // No file is needed for the About box.
            MeshForm form = Harness.Open();

            Assert.Contains("Version: 0.088 Beta 1", Assert.Single(Harness.Click(form, "aboutToolStripMenuItem")));
        }

        [Fact]
        public void AFloatFieldGivenTextRevertsToZero() {
            MeshForm form = Harness.Modify(Harness.MshFile(), "Anchors");
            var field = Harness.Get<TextBox>(form, "anchorPos00");
            field.Text = "abc";

            List<string> shown = null;
            // OnLeave is raised as when focus leaves the field; the console capture wraps the
            // dialog capture so both the message and the logged trace are kept.
            string logged = Harness.ConsoleOut(() => shown = Harness.Dialogs(() => Harness.Raise(field, "OnLeave", EventArgs.Empty)));

            Assert.Equal(new[] { "Invalid Floating Point Value, reverting to 0.0" }, shown);
            Assert.Equal("0.0", field.Text);
            Assert.Contains("Parse", logged); // the stack trace is logged
        }
    }
}
