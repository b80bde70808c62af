/*
 * Drives the mesh panel's bone-weight strategies, each picked by its index in meshBoneStrategy,
 * and reads the weights that clicking meshUpdate writes to Group 0's Mesh 0. Expected bones and
 * strengths are worked from the generated msh's vertex and bone positions.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MeshManip.Tests {
    public class MeshWeightTests {
        // Edit > Modify on Group 0's Mesh 0 with 'strategy' picked in the mesh panel.
        static MeshForm MeshPanel(string file, int strategy) {
            MeshForm form = Harness.Modify(file, "Groups", "Group 0", "Meshes", "Mesh 0");
            Harness.Get<ListBox>(form, "meshBoneStrategy").SelectedIndex = strategy;
            return form;
        }

        /// <summary>
        /// Reads the weights straight from the form's mshData, so each call sees the latest Update.
        /// </summary>
        static Msh.Weight[] Weights(MeshForm form) {
            return Harness.Msh(form, 0).groups[0].meshes[0].weights;
        }

        [Fact]
        public void EachVertexGoesToItsNearestBone() {
            // vertex 0 lies 5 from arm_l and 12.2 from arm_r; vertex 1, 7.6 and 9.1
            MeshForm form = MeshPanel(Harness.MshFile(boneScale: 5), 1);
            // The material is changed too, to show Update writes the mesh's other fields along
            // with its weights.
            Harness.Get<NumericUpDown>(form, "meshMaterial").Value = 1;

            Assert.Empty(Harness.Click(form, "meshUpdate"));

            Assert.Equal(1, Harness.Msh(form, 0).groups[0].meshes[0].material);
            // Bone ID 1 is arm_l, the nearer arm for both vertices.
            Assert.Equal(new byte[] { 1, 1 }, Weights(form).Select(w => w.boneID[0]));
            Assert.All(Weights(form), w => Assert.Equal(new[] { 1f, 0, 0, 0 }, w.strength));
        }

        [Fact]
        public void AllVerticesGetTheSameBones() {
            MeshForm form = MeshPanel(Harness.MshFile(), 2);
            var hasWeights = Harness.Get<CheckBox>(form, "meshHasWeights");
            // Unchecking and checking again runs the box's change handler with Checked true, after
            // which meshBone1 must list all 3 bones.
            hasWeights.Checked = false;
            hasWeights.Checked = true;
            Assert.Equal(3, Harness.Get<ListBox>(form, "meshBone1").Items.Count);
            Harness.Get<ListBox>(form, "meshBone1").SelectedIndex = 2;
            Harness.Get<TextBox>(form, "meshStrength1").Text = "0.75";
            Harness.Get<ListBox>(form, "meshBone2").SelectedIndex = 1;
            Harness.Get<TextBox>(form, "meshStrength2").Text = "0.25";

            Harness.Click(form, "meshUpdate");

            // Slot order follows the lists: arm_r (index 2) in the first slot at 0.75, arm_l
            // (index 1) in the second at 0.25, the rest empty.
            Assert.All(Weights(form), w => Assert.Equal(new byte[] { 2, 1, 0, 0 }, w.boneID));
            Assert.All(Weights(form), w => Assert.Equal(new[] { 0.75f, 0.25f, 0, 0 }, w.strength));
        }

        [Fact]
        public void EachVertexTakesTheWeightsOfTheDonorsClosestVertex() {
            MeshForm form = MeshPanel(Harness.MshFile(), 3);
            // The harness answers the file dialog with this path, a msh whose every vertex is
            // weighted to bone 2 alone.
            Harness.Get<OpenFileDialog>(form, "openFileDialog1").FileName = Harness.MshFile(weightBone: 2);

            Assert.Empty(Harness.Click(form, "meshDonorPickFile", "meshUpdate"));

            Assert.All(Weights(form), w => Assert.Equal(new byte[] { 2, 0, 0, 0 }, w.boneID));

            // editing the last group, the pick starts at the donor's same group
            form = Harness.Modify(Harness.MshFile(), "Groups", "Group 1", "Meshes", "Mesh 0");
            Harness.Get<ListBox>(form, "meshBoneStrategy").SelectedIndex = 3;
            Harness.Get<OpenFileDialog>(form, "openFileDialog1").FileName = Harness.MshFile();
            Harness.Click(form, "meshDonorPickFile");
            Assert.Equal(1, Harness.Get<NumericUpDown>(form, "meshDonorGroup").Value);

            // with no donor picked, Update asks for one
            form = MeshPanel(Harness.MshFile(), 3);
            Harness.Get<OpenFileDialog>(form, "openFileDialog1").FileName = Harness.MshFile(weightBone: 2);

            // Update opens the file dialog itself, which the harness answers with the path above
            // and which adds no text to the returned list.
            Assert.Empty(Harness.Click(form, "meshUpdate"));

            Assert.All(Weights(form), w => Assert.Equal(new byte[] { 2, 0, 0, 0 }, w.boneID));
        }

        [Fact]
        public void TheFormulaWeighsBonesOnTheVertexsSideByDistance() {
            // Index 4 is the formula strategy; vertex 0 at the origin lies 1 from arm_l and
            // sqrt(6), about 2.449, from arm_r.
            MeshForm form = MeshPanel(Harness.MshFile(), 4);
            Harness.Get<TextBox>(form, "meshMaxDistMult").Text = "2";

            Harness.Click(form, "meshUpdate");
            Assert.Equal(new[] { 1f, 0, 0, 0 }, Weights(form)[0].strength); // arm_l only: arm_r is on the other side

            Harness.Get<CheckBox>(form, "meshAsymBones").Checked = true;
            Harness.Click(form, "meshUpdate");
            // arm_l at distance 1, arm_r at d = sqrt(6) within 1 * (1 + 2), dropping off to d + (d - 1) * 1.0:
            // strengths 1/1 and 1/(2d - 1), normalised
            Assert.Equal(new byte[] { 1, 2 }, Weights(form)[0].boneID.Take(2));
            // 2d - 1 is about 3.899, so the raw strengths 1 and 0.2565 sum to 1.2565 and normalise
            // to 0.796 and 0.204.
            Assert.Equal(0.796, Weights(form)[0].strength[0], 3);
            Assert.Equal(0.204, Weights(form)[0].strength[1], 3);

            Harness.Get<TextBox>(form, "meshMaxDistMult").Text = "0.25";
            Harness.Click(form, "meshUpdate");
            Assert.Equal(new[] { 1f, 0, 0, 0 }, Weights(form)[0].strength); // arm_r beyond 1 * 1.25
        }

        [Fact]
        public void TheFormulasStrengthsAddToOne() {
            // both arm bones on vertex 0: arm_l takes it whole
            MeshForm form = MeshPanel(Harness.MshFile(boneScale: 0), 4);
            Harness.Click(form, "meshUpdate");
            Assert.Equal(new[] { 1f, 0, 0, 0 }, Weights(form)[0].strength);

            // the default skeleton: vertex 0 lies 0.2 from leg_l and leg_r, 1 from spine, 1.58 from arm_l;
            // two bones kept share it evenly
            form = Harness.Modify(Harness.MshFile(bones: false));
            // The msh was read without bones, so the basic panel's Update has to load the default
            // skeleton before any weights can be assigned.
            Harness.Get<CheckBox>(form, "basicHasBones").Checked = true;
            Harness.Click(form, "basicUpdate");
            // Modify is clicked again, on the mesh node, to swap the basic panel for the mesh
            // panel.
            Harness.Click(form, Harness.Node(form, 0, "Groups", "Group 0", "Meshes", "Mesh 0"), "modifyToolStripMenuItem");
            Harness.Get<CheckBox>(form, "meshHasWeights").Checked = true;
            Harness.Get<ListBox>(form, "meshBoneStrategy").SelectedIndex = 4;
            Harness.Get<CheckBox>(form, "meshAsymBones").Checked = true;
            Harness.Get<TextBox>(form, "meshMaxDistMult").Text = "10";
            Harness.Get<NumericUpDown>(form, "meshMaxBones").Value = 2;
            Harness.Click(form, "meshUpdate");

            // IDs 4 and 5 are leg_l and leg_r in the default skeleton's order root, spine, arm_l,
            // arm_r, leg_l, leg_r; their equal distances give equal shares.
            Assert.Equal(new byte[] { 4, 5 }, Weights(form)[0].boneID.Take(2));
            Assert.Equal(0.5, Weights(form)[0].strength[0], 3);
            Assert.Equal(0.5, Weights(form)[0].strength[1], 3);
        }

        [Fact]
        public void WeightsOnAMshWithoutBonesAreRefused() {
            MeshForm form = MeshPanel(Harness.MshFile(bones: false), 0);

            // The box is set directly rather than clicked, so Dialogs is called itself to catch
            // the message it raises.
            var shown = Harness.Dialogs(() => Harness.Get<CheckBox>(form, "meshHasWeights").Checked = true);

            Assert.Equal(new[] { "You need to enable bones to assign weights." }, shown);
            // The refusal also turns the box back off.
            Assert.False(Harness.Get<CheckBox>(form, "meshHasWeights").Checked);
        }
    }
}
