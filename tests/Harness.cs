using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MeshManip.Tests {
    static class Harness {
        /// <summary>
        /// Reaches MeshForm's private fields, such as its menu items, tree and mshData.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        // A msh written the way Msh reads it: 2 images, 2 materials, a binding and a floor, 1 room, 2 groups of one
        // mesh each (its material is its group's index, its vertices lie at (0,0,0) and (2,2,2)), group names (with
        // names), 1 anchor, 1 transform and 1 submesh name; with bones, 3 bones "root", "arm_l" at (-1,0,0) and "arm_r"
        // at (2,1,1), both times boneScale, weights that put each vertex on weightBone alone, and a deform group;
        // with cutAtBones, the file ends where its bones start. Every bit of each material's u7 flag byte is set.
        public static string MshFile(bool bones = true, bool names = true, byte weightBone = 1, float boneScale = 1,
                                     bool cutAtBones = false) {
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            w.Write(10); w.Write(2); w.Write(2); w.Write(2);
            w.Write(new byte[] { (byte)(bones ? 1 : 0), (byte)(names ? 1 : 0), 1, 1, 0, (byte)(bones ? 0x80 : 0), 0xC3, 0 });
            w.Write(1); w.Write(1); w.Write(1); // transforms, submeshes, rooms
            w.Write(Name("tex0.tga")); w.Write(Name("tex1.tga"));
            for (int i = 0; i < 2; i++)
                w.Write(new byte[] { 0, 1, 255, 255, 0x07, 1, 0, 1, 0, 1, 0, 1, 0, 200, 0xFF, 1, 2, 3, 4, 5, 6, 7, 8, 9 });
            BasicMesh(w); BasicMesh(w); // binding, floor
            w.Write(Name("hall")); BasicMesh(w);
            for (int g = 0; g < 2; g++) {
                w.Write((short)1); w.Write((byte)0x03); w.Write((byte)0x1D);
                for (int j = 0; j < 12; j++) w.Write(j);
                w.Write(-1); // group u2
                w.Write(g); w.Write(1); w.Write(2); // material, faces, vertices
                w.Write((byte)(0xF2 | (bones ? 1 : 0))); w.Write((byte)0x0F); w.Write((short)100);
                w.Write(g); w.Write(-1); w.Write(100); // groupID, u1, u2
                foreach (float f in new float[] { 0, 0, 0, 2, 2, 2, 0, 0, 1, 1 }) w.Write(f);
                w.Write(new byte[16]); w.Write(0); // u4, switches
                w.Write((short)0); w.Write((short)1); w.Write((short)1); w.Write((short)0); // face, padding
                // Each vertex writes p as its first three values, so vertex 0 uses 0 and vertex 1
                // uses 65535; the summary above gives their positions.
                foreach (ushort p in new ushort[] { 0, 65535 }) // vertex 0 at (0,0,0), vertex 1 at (2,2,2)
                    foreach (ushort v in new ushort[] { p, p, p, 32767, 40767, 32767, p, p }) w.Write(v);
                w.Write(7); w.Write(8); // lightmap
                if (bones)
                    for (int v = 0; v < 2; v++) {
                        w.Write(1f); w.Write(0f); w.Write(0f); w.Write(0f);
                        w.Write(new byte[] { weightBone, 0, 0, 0 });
                    }
            }
            if (bones) {
                // Ends the file right after the vertex weights, before the bone count.
                if (cutAtBones)
                    return Write(ms.ToArray());
                w.Write(6); w.Write(3);
                // Bone writes (x, yz, yz), so with boneScale 2, arm_l sits at (-2,0,0) and arm_r
                // at (4,2,2).
                Bone(w, "root", -1, 0, 0); Bone(w, "arm_l", 0, -boneScale, 0); Bone(w, "arm_r", 0, 2 * boneScale, boneScale);
            }
            if (names) {
                w.Write(Name("body")); w.Write(Name("head"));
            }
            w.Write(Name("hand"));
            for (int j = 0; j < 12; j++) w.Write(j * 0.5f);
            if (bones) {
                w.Write(84); w.Write((short)1); w.Write((short)0); w.Write(new byte[32]); w.Write(new byte[4]);
                w.Write(1); w.Write(new byte[20]); w.Write(new byte[12]);
            }
            w.Write(0); w.Write(new byte[36 + 13 + 13]); // transform
            w.Write(Name("sub"));
            return Write(ms.ToArray());
        }

        /// <summary>
        /// A fixed 32-byte, zero-padded ASCII field. A name longer than 32 bytes makes CopyTo
        /// throw.
        /// </summary>
        static byte[] Name(string s) {
            byte[] b = new byte[32];
            Encoding.ASCII.GetBytes(s).CopyTo(b, 0);
            return b;
        }

        static void BasicMesh(BinaryWriter w) {
            w.Write(1); w.Write(1); w.Write(1f); w.Write(2f); w.Write(3f);
            w.Write((short)0); w.Write((short)0); w.Write((short)0); w.Write((short)0);
        }

        static void Bone(BinaryWriter w, string name, int parent, float x, float yz) {
            w.Write(Name(name)); w.Write(parent);
            for (int j = 0; j < 9; j++) w.Write(0f);
            w.Write(x); w.Write(yz); w.Write(yz);
        }

        public static string Write(byte[] bytes) {
            string path = NewPath();
            File.WriteAllBytes(path, bytes);
            return path;
        }

        public static string NewPath() {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".msh");
        }

        // The msh at 'path' as Msh reads it, which must show no message.
        public static Msh Read(string path) {
            Msh msh = null;
            // Msh is built inside Dialogs, so a message box it shows is recorded and closed
            // instead of blocking the test.
            Assert.Empty(Dialogs(() => msh = new Msh(path)));
            return msh;
        }

        // A shown MeshForm with the files read as the command line reads them.
        public static MeshForm Open(params string[] files) {
            var form = new MeshForm();
            form.Show();
            foreach (string file in files)
                form.readAFile(file);
            return form;
        }

        // A MeshForm with 'file' open and Edit > Modify clicked on the node reached by 'path' in it.
        public static MeshForm Modify(string file, params string[] path) {
            MeshForm form = Open(file);
            Click(form, Node(form, 0, path), "modifyToolStripMenuItem");
            return form;
        }

        public static T Get<T>(object o, string field) {
            return (T)o.GetType().GetField(field, Any).GetValue(o);
        }

        public static Msh Msh(MeshForm form, int index) {
            return Get<Msh[]>(form, "mshData")[index];
        }

        public static TreeView Tree(MeshForm form) {
            return Get<TreeView>(form, "mshTree");
        }

        // The node reached from file node 'file' through the children whose text starts with each of 'path'.
        public static TreeNode Node(MeshForm form, int file, params string[] path) {
            TreeNode node = Tree(form).Nodes[file];
            foreach (string step in path)
                node = node.Nodes.Cast<TreeNode>().First(n => n.Text.StartsWith(step));
            return node;
        }

        // Selects 'node' in the tree as a click does, then clicks the menu items or buttons named.
        public static List<string> Click(MeshForm form, TreeNode node, params string[] controls) {
            // Menu handlers act on the selected node, so it is set before any click.
            Tree(form).SelectedNode = node;
            return Click(form, controls);
        }

        // Clicks the menu items or buttons named; returns the texts of the message boxes they show, each closed
        // as it opens.
        public static List<string> Click(MeshForm form, params string[] controls) {
            return Dialogs(() => {
                foreach (string name in controls) {
                    object c = Get<object>(form, name);
                    // Menu items are clicked through PerformClick. Other controls have their
                    // protected OnClick invoked, which runs overrides.
                    if (c is ToolStripItem)
                        ((ToolStripItem)c).PerformClick();
                    else
                        Raise((Control)c, "OnClick", EventArgs.Empty);
                }
            });
        }

        // Runs 'action'; returns what it wrote to the console.
        public static string ConsoleOut(Action action) {
            TextWriter stdout = Console.Out;
            var written = new StringWriter();
            Console.SetOut(written);
            try {
                action();
            }
            finally {
                // Restored in finally so a throwing action does not leave later output redirected.
                Console.SetOut(stdout);
            }
            return written.ToString();
        }

        // Raises a control's event through its On... method, as Windows Forms does.
        public static void Raise(Control control, string method, EventArgs e) {
            typeof(Control).GetMethod(method, Any).Invoke(control, new object[] { e });
        }

        // File > Save As... on 'node', the file dialog answered with 'path'; returns the message boxes shown.
        public static List<string> SaveAs(MeshForm form, TreeNode node, string path) {
            // Preset here and accepted by Dialogs when the dialog opens.
            Get<SaveFileDialog>(form, "saveFileDialog1").FileName = path;
            return Click(form, node, "saveAsToolStripMenuItem");
        }

        // Runs 'action'; each modal form it opens is closed with OK, a file dialog with its Save or Open button.
        public static List<string> Dialogs(Action action) {
            var texts = new List<string>();
            // A Windows Forms timer ticks on the UI thread, so it still fires inside the message
            // loop of a modal dialog that blocks 'action'.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) => {
                // A snapshot, since closing forms changes OpenForms during the loop.
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) {
                    // Only forms with a msgbox_text field add text; other modal forms are closed
                    // without being recorded.
                    FieldInfo text = open.GetType().GetField("msgbox_text", Any);
                    if (text != null)
                        texts.Add((string)text.GetValue(open));
                    // File dialogs are answered through their own button so that a preset FileName
                    // is used.
                    Button accept = open.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Save" || b.Text == "Open");
                    if (accept != null) {
                        accept.PerformClick();
                        // The button has already closed the dialog, so OK is not set again.
                        continue;
                    }
                    open.DialogResult = DialogResult.OK;
                    open.Close();
                }
            };
            timer.Start();
            try {
                action();
            }
            finally {
                // Stopped in finally so the timer cannot close dialogs in a later test.
                timer.Stop();
            }
            return texts;
        }
    }
}
