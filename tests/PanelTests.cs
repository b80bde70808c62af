using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MeshManip.Tests {
    public class PanelTests {
        [Fact]
        public void TurningBonesOnLoadsTheDefaultSkeleton() {
            MeshForm form = Harness.Open(Harness.MshFile(bones: false));
            TreeNode file = Harness.Tree(form).Nodes[0];
            Harness.Click(form, file, "modifyToolStripMenuItem");

            Harness.Get<CheckBox>(form, "basicHasBones").Checked = true;
            Harness.Click(form, "basicUpdate");

            string[] names = { "root", "spine", "arm_l", "arm_r", "leg_l", "leg_r" };
            Msh msh = Harness.Msh(form, 0);
            Assert.Equal(names, msh.bones.Select(b => Msh.StrFromByteArray(b.name)));
            Assert.Equal("Bones (6) 6", Harness.Node(form, 0, "Bones").Text);
            string saved = Harness.NewPath();
            Assert.Empty(Harness.SaveAs(form, file, saved));
            Assert.Equal(names, Harness.Read(saved).bones.Select(b => Msh.StrFromByteArray(b.name)));
        }
    }
}
