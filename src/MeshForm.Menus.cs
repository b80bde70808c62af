/*
 * Drives the mesh editor's menu commands and edit panels. Each file opened through Open is parsed
 * into the next slot of mshData and gets one root node in mshTree, and a root's index among the
 * roots is used as its slot number everywhere else. Selecting a node sets the Modify, Copy and
 * Paste items from its MyTreeTag. Copy records the source file in mshDonor and the node's indices
 * in board, and Paste reads them back to overwrite the matching part of the target file. Modify
 * climbs from the selected node to pick an edit panel, the do* methods fill it, and the update
 * handlers write it back, paint the root yellow and rebuild its subtree with ShowMeshTree, while
 * Save As writes the root's file and paints it white.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace MeshManip
{
    public partial class MeshForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Text shown in the About box.
        /// </summary>
        private string Version = "0.088 Beta 1";

        /// <summary>
        /// One slot per opened file, filled in order at nextMesh; a file's root node index in
        /// mshTree is its slot index, so roots and slots must stay in the same order.
        /// </summary>
        private Msh[] mshData = new Msh[MAXMESHES];

        public MeshForm()
        {
            // Both clipboard indices start at zero, while board.type stays unset, which keeps
            // Paste disabled in mshTree_AfterSelect until the first Copy.
            board.index1 = 0;
            board.index2 = 0;
            InitializeComponent();
        }
        /// <summary>
        /// Hides each Panel placed directly in the second pane of the split container, so only the
        /// panel shown next stays visible; the check is for the exact type, so controls of any
        /// other type, including classes derived from Panel, are left as they are.
        /// </summary>
        private void hideAllPanels()
        {
            foreach (Control c in splitContainer1.Panel2.Controls)
            {
                if(c.GetType() == typeof(Panel))
                {
                    c.Visible = false;
                }
            }
        }
        /// <summary>
        /// Fills the pane with the given panel and raises it above its siblings; the Modify handler
        /// has already hidden the other panels before any do* method reaches this.
        /// </summary>
        private void showPanel(Panel p)
        {
            p.Dock = DockStyle.Fill;
            p.Visible = true;
            p.BringToFront();
        }
        /// <summary>
        /// Parses one file into the slot at nextMesh and adds a root node named after its basefile.
        /// The caller must have checked nextMesh against MAXMESHES, as the Open handler does. On
        /// any failure, or on the empty-file case below, nextMesh is not advanced, so the next open
        /// reuses the same slot and no tree node is added.
        /// </summary>
        public void readAFile(string filename)
        {
            try
            {
                mshData[nextMesh] = new Msh(filename);
                if (mshData[nextMesh].mshFile.Equals("")) return; // Do not update the TreeNode if the result was a zero size or truncated file.
                // The new root is appended after the last one, so its index equals the slot number
                // nextMesh still holds.
                TreeNode mshFileNode = mshTree.Nodes.Add(mshData[nextMesh].basefile);
                mshData[nextMesh].ShowMeshTree(mshFileNode);
                nextMesh++;
                closeToolStripMenuItem.Enabled = true;
            }
            catch(EndOfStreamException e)
            {
                // An early end of input is only logged to the console; the user sees no message.
                System.Console.WriteLine("Hit EoF before done: " + e.Message);
            }
            catch (Exception e)
            {
                System.Console.WriteLine("Exception - StackTrace: {0}", e.StackTrace);
                MessageBox.Show("Error: Could not read file from disk. Original error: " + e.Message);
            }
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Capacity is checked before the dialog opens: slots run from 0 to MAXMESHES - 1, so
            // once nextMesh reaches MAXMESHES every slot is taken.
            if (nextMesh >= MAXMESHES)
            {
                MessageBox.Show("Sorry, cannot open more than " + MAXMESHES + " Meshes.");
                return;
            }
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                readAFile(openFileDialog1.FileName);
            }
        }
        
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Any node of a file can be selected; the loop below climbs to its root to find which
            // slot to write.
            TreeNode tn = mshTree.SelectedNode;
            BinaryWriter bw = null;
            if (tn == null)
            {
                MessageBox.Show("Select a msh to save");
                return;
            }
            
            saveFileDialog1.Title = "Save Msh As...";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string name = saveFileDialog1.FileName;

                try
                {
                    // Write into memory first, so a failed write leaves the file on disk as it was.
                    MemoryStream ms = new MemoryStream();
                    bw = new BinaryWriter(ms);
                    
                    // Go to the Root node.
                    while (tn.Level != 0)
                        tn = tn.Parent;
                    
                    // The root's index picks the slot; if WriteMsh throws, the delete and write
                    // that follow are skipped.
                    mshData[tn.Index].WriteMsh(bw);
                    if (File.Exists(name)) File.Delete(name);
                    File.WriteAllBytes(name, ms.ToArray());
                    // White marks the file as saved; the paste and update handlers paint it yellow
                    // after a change.
                    tn.BackColor = Color.White;
                    
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine("Exception - StackTrace: {0}", ex.StackTrace);
                    MessageBox.Show("Error: Could not write file to disk. Original error: " + ex.Message);
                }
                finally
                {
                    // Closing the writer also closes the memory stream beneath it; by this point
                    // ms.ToArray has already taken the bytes.
                    if (bw != null) bw.Close();
                }
            }
        }

        /// <summary>
        /// Switching nodes hides any open edit panel and recomputes the three Edit items from the
        /// node's tag, and a node without a tag disables all three. Paste is enabled from copyPaste
        /// alone, without comparing types; that check waits until Paste is clicked.
        /// </summary>
        private void mshTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode tn = mshTree.SelectedNode;
            hideAllPanels();
            MyTreeTag t = (MyTreeTag)tn.Tag;
            if (t == null)
            {
                modifyToolStripMenuItem.Enabled = false;
                copyToolStripMenuItem.Enabled = false;
                pasteToolStripMenuItem.Enabled = false;
            }
            else
            {
                modifyToolStripMenuItem.Enabled = t.editable;
                copyToolStripMenuItem.Enabled = t.copyPaste;
                pasteToolStripMenuItem.Enabled = t.copyPaste;
            }
            
            if (board.type == null) pasteToolStripMenuItem.Enabled = false;
            
            return;
        }

        /// <summary>
        /// Records where the copied item lives instead of copying its data: mshDonor holds the
        /// source file, and board holds the tag's type and baseType plus the node's index among its
        /// siblings in index1.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode tn = mshTree.SelectedNode;
            // Go to the Root node.
            TreeNode root = tn;
            while (root.Level != 0)
                root = root.Parent;
            
            int fileIndex = root.Index;
            mshDonor = mshData[fileIndex];
            
            MyTreeTag t = (MyTreeTag)tn.Tag;
            board.type = t.type;
            board.index1 = tn.Index;
            board.baseType = t.baseType;
            
            // If this node is a Mesh, then get the Group index too.
            if ((t.baseType == 11) && (t.subType == 3))
            {
                // A mesh node sits two levels below its group node, so the grandparent's index is
                // the group number; for example the third mesh of group 1 gives index1 = 2 and
                // index2 = 1.
                TreeNode groupNode = tn.Parent.Parent;
                board.index2 = groupNode.Index;
            }
        }

        /// <summary>
        /// Maps the copied baseType, 3 to 9, to the single BasicMesh field of mshDonor with the
        /// same number in the Paste switch; any other value shows an error and returns a new empty
        /// BasicMesh, so the paste still goes ahead.
        /// </summary>
        private Msh.BasicMesh getCopiedBasicMesh()
        {
            switch (board.baseType)
            {
                case 3:
                    return mshDonor.binding;
                case 4:
                    return mshDonor.floor;
                case 5:
                    return mshDonor.wall;
                case 6:
                    return mshDonor.land;
                case 7:
                    return mshDonor.mesh1;
                case 8:
                    return mshDonor.foundation;
                case 9:
                    return mshDonor.mesh2;
                default:
                    MessageBox.Show("Error: could not find copy target, pasting a blank BasicMesh");
                    return new Msh.BasicMesh();
            }
        }

        /// <summary>
        /// Overwrites the part of the selected file that matches the selected node with the copied
        /// part from mshDonor, refusing when the copied type differs from the node's type. For list
        /// items the target position is the selected node's own index and the source position is
        /// board.index1, so copying Material 2 and pasting on Material 0 puts donor material 2 into
        /// slot 0 of the target.
        /// </summary>
        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode tn = mshTree.SelectedNode;
            // Go to the Root node.
            TreeNode root = tn;

            MyTreeTag t = (MyTreeTag)tn.Tag;

            if (board.type != t.type)
            {
                MessageBox.Show("Cannot paste type " + "'" + board.type + "' to a " + "'" + t.type + "'!", "Error");
                return;
            }

            while (root.Level != 0)
                root = root.Parent;

            int fileIndex = root.Index;
            System.Console.WriteLine("Node Index is: " + tn.Index);

            // Values 3 to 9 replace a whole single part; the others replace one element at the
            // selected index, or the whole value for DeformGroup and for Bones with subType 0.
            switch (t.baseType)
            {
                case 1: // Image
                    mshData[fileIndex].textureNames[tn.Index] = mshDonor.textureNames[board.index1];
                    break;
                case 2: // Material
                    mshData[fileIndex].materials[tn.Index] = mshDonor.materials[board.index1];
                    break;
                case 3: // Binding
                    mshData[fileIndex].binding = getCopiedBasicMesh();
                    break;
                case 4: // Floor
                    mshData[fileIndex].floor = getCopiedBasicMesh();
                    break;
                case 5: // Wall
                    mshData[fileIndex].wall = getCopiedBasicMesh();
                    break;
                case 6: // Land
                    mshData[fileIndex].land = getCopiedBasicMesh();
                    break;
                case 7: // Mesh1
                    mshData[fileIndex].mesh1 = getCopiedBasicMesh();
                    break;
                case 8: // Foundation
                    mshData[fileIndex].foundation = getCopiedBasicMesh();
                    break;
                case 9: // Mesh2
                    mshData[fileIndex].mesh2 = getCopiedBasicMesh();
                    break;
                case 10: // Room
                    mshData[fileIndex].rooms[tn.Index] = mshDonor.rooms[board.index1];
                    break;
                case 11: // Group
                    if (t.subType == 1) // Group
                        mshData[fileIndex].groups[tn.Index] = mshDonor.groups[board.index1];
                    else if (t.subType == 3) // Mesh
                    {
                        TreeNode groupNode = tn.Parent.Parent;
                        // The target's group and mesh come from the two levels above the selected
                        // node, the donor's from board.index2 and board.index1.
                        mshData[fileIndex].groups[groupNode.Index].meshes[tn.Index] = mshDonor.groups[board.index2].meshes[board.index1];
                    }
                    break;
                case 12: // Bones
                    if (t.subType == 0)
                    {
                        // The whole bone set is taken together with its count and flag, so the
                        // three fields match each other.
                        mshData[fileIndex].bones = mshDonor.bones;
                        mshData[fileIndex].boneCount = mshDonor.boneCount;
                        mshData[fileIndex].hasBones = mshDonor.hasBones;
                    }
                    else if (t.subType == 1)
                        mshData[fileIndex].bones[tn.Index] = mshDonor.bones[board.index1];
                    break;
                case 13: // Anchor
                    mshData[fileIndex].anchors[tn.Index] = mshDonor.anchors[board.index1];
                    break;
                case 14: // DeformGroup
                    mshData[fileIndex].deformGroup = mshDonor.deformGroup;
                    break;
                case 15: // Transform
                    mshData[fileIndex].transforms[tn.Index] = mshDonor.transforms[board.index1];
                    break;
                case 16: // SubmeshNames
                    mshData[fileIndex].submeshNames[tn.Index] = mshDonor.submeshNames[board.index1];
                    break;
            }

            // Yellow marks the file as changed since its last save, and the subtree is rebuilt so
            // the pasted item shows.
            root.BackColor = Color.Yellow;
            mshData[fileIndex].ShowMeshTree(root);
        }

        /// <summary>
        /// A root node opens the basic file panel. For deeper nodes the file is found by climbing
        /// to the root, then the loop climbs again from the selected node, testing each node's text
        /// prefix, so a node inside an Image, Material, Group, Anchor, vertex or Mesh branch opens
        /// the panel of the nearest matching node on the way up.
        /// </summary>
        private void modifyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode tn = mshTree.SelectedNode;
            hideAllPanels();

            if (tn == null)
            {
                MessageBox.Show("Select something to Modify");
                return;
            }

            // A root's index is the file slot itself, and basicUpdate_Click relies on a root being
            // selected.
            if (tn.Level == 0)
            {
                currentMesh = tn.Index;
                doBasicPanel(tn);
                return;
            }

            // Go to the Root node.
            TreeNode root = tn.Parent;
            while (root.Level != 0)
                root = root.Parent;
            currentMesh = root.Index;
            // currentMesh and currentNode tell the panel handlers, such as imageUpdate_Click,
            // which file to change and which root to repaint.
            currentNode = root;

            bool foundType = false;
            while(!foundType)
            {
                // Within one step the prefixes are tested in this order, so a text matching
                // several takes the first one.
                if(tn.Text.StartsWith("Image"))
                {
                    doImages();
                    foundType = true;
                }
                else if (tn.Text.StartsWith("Material"))
                {
                    doMaterials();
                    foundType = true;
                }
                else if (tn.Text.StartsWith("Group"))
                {
                    doGroupNames();
                    foundType = true;
                }
                else if (tn.Text.StartsWith("Anchor"))
                {
                    doAnchors();
                    foundType = true;
                }
                else if (tn.Text.StartsWith("Vertex Count:"))
                {
                    doVertex();
                    foundType = true;
                }
                else if (tn.Text.StartsWith("Mesh "))
                {
                    doMesh();
                    foundType = true;
                }

                tn = tn.Parent;
                // Reaching a child of the root ends the search, so a node with no matching text on
                // its path opens no panel.
                if (tn.Level == 0) foundType = true;
     
            }
            
            return;
            
        }

        /// <summary>
        /// Reads the selected node itself as a Mesh node two levels below its group node: its index
        /// is the mesh number and its grandparent's index the group number. The four bone lists
        /// show each bone as its number, a space and its name.
        /// </summary>
        private void doMesh()
        {
            TreeNode tn = mshTree.SelectedNode;
            editMesh = tn.Index;
            tn = tn.Parent;
            tn = tn.Parent;
            editGroup = tn.Index;

            meshInfoLabel.Text = "Mesh Info for Group " + editGroup + ", Mesh " + editMesh;

            // The spinner allows material indices 0 to materialCount - 1; with 4 materials the
            // maximum is 3.
            meshMaterial.Maximum = mshData[currentMesh].materialCount - 1;
            meshMaterial.Value = mshData[currentMesh].groups[editGroup].meshes[editMesh].material;
            meshHasWeights.Checked = mshData[currentMesh].groups[editGroup].meshes[editMesh].hasWeights;

            // Weight controls are enabled only when the mesh already has weights; the strategy
            // starts at its first entry with the formula and all-same groups hidden.
            meshCalculateWeightsGroup.Enabled = meshHasWeights.Checked;
            meshBoneStrategy.SelectedIndex = 0;
            meshFormulaGroup.Visible = false;
            meshAllSameGroup.Visible = false;

            meshBone1.Items.Clear();
            meshBone2.Items.Clear();
            meshBone3.Items.Clear();
            meshBone4.Items.Clear();

            // Bone lists are filled and given a first selection only when the file has bones,
            // since SelectedIndex 0 needs at least one item.
            if (mshData[currentMesh].boneCount > 0)
            {
                
                for (int i = 0; i < mshData[currentMesh].boneCount; i++)
                {
                    meshBone1.Items.Add(i + " " + Msh.StrFromByteArray(mshData[currentMesh].bones[i].name));
                    meshBone2.Items.Add(i + " " + Msh.StrFromByteArray(mshData[currentMesh].bones[i].name));
                    meshBone3.Items.Add(i + " " + Msh.StrFromByteArray(mshData[currentMesh].bones[i].name));
                    meshBone4.Items.Add(i + " " + Msh.StrFromByteArray(mshData[currentMesh].bones[i].name));
                }
                meshBone1.SelectedIndex = 0;
                meshBone2.SelectedIndex = 0;
                meshBone3.SelectedIndex = 0;
                meshBone4.SelectedIndex = 0;
            }

            showPanel(meshPanel);

            return;
        }

        /// <summary>
        /// Treats the selected node as a child of a mesh node: its parent gives the mesh number and
        /// that parent's grandparent the group number.
        /// </summary>
        private void doVertex()
        {
            TreeNode tn = mshTree.SelectedNode.Parent;
            editMesh = tn.Index;
            tn = tn.Parent;
            tn = tn.Parent;
            editGroup = tn.Index;

            vertexInfoLabel.Text = "Vertex Info for Group " + editGroup + ", Mesh " + editMesh;

            vertexBone1.Items.Clear();
            vertexBone2.Items.Clear();
            vertexBone3.Items.Clear();
            vertexBone4.Items.Clear();

            for (int i = 0; i < mshData[currentMesh].boneCount; i++)
            {
                vertexBone1.Items.Add(i + " " + Msh.StrFromByteArray(mshData[currentMesh].bones[i].name));
                vertexBone2.Items.Add(i + " " + Msh.StrFromByteArray(mshData[currentMesh].bones[i].name));
                vertexBone3.Items.Add(i + " " + Msh.StrFromByteArray(mshData[currentMesh].bones[i].name));
                vertexBone4.Items.Add(i + " " + Msh.StrFromByteArray(mshData[currentMesh].bones[i].name));
            }

            // Vertex IDs run from 0 to vertexCount - 1.
            vertexVertexID.Maximum = mshData[currentMesh].groups[editGroup].meshes[editMesh].vertexCount - 1;

            vertexPanel.Dock = DockStyle.Fill;
            vertexPanel.Visible = true;
            vertexPanel.BringToFront();

            // Setting Value to a value it already holds raises no ValueChanged event, so the
            // handler is called directly to load vertex 0 every time.
            vertexVertexID.Value = 0;
            vertexVertexID_ValueChanged(this, new EventArgs());

            return;
        }

        /// <summary>
        /// Lists anchors by number only and selects the first, which needs at least one anchor to
        /// exist.
        /// </summary>
        private void doAnchors()
        {
            anchorList.Items.Clear();
            for (int i = 0; i < mshData[currentMesh].anchorCount; i++)
                anchorList.Items.Add(i);

            anchorPanel.Dock = DockStyle.Fill;
            anchorPanel.Visible = true;
            anchorPanel.BringToFront();

            anchorList.SetSelected(0, true);
            return;
        }
        
        /// <summary>
        /// Lists groups by number only and selects the first, which needs at least one group.
        /// </summary>
        private void doGroupNames()
        {
            groupNameList.Items.Clear();
            for (int i = 0; i < mshData[currentMesh].groupCount; i++)
                groupNameList.Items.Add(i);

            groupNamePanel.Dock = DockStyle.Fill;
            groupNamePanel.Visible = true;
            groupNamePanel.BringToFront();

            groupNameList.SetSelected(0, true);
            return;
        }

        /// <summary>
        /// The material list ends with a New entry after the existing materials. Each texture combo
        /// lists every image as "[index] name" followed by "[255] None", so for real images the
        /// combo position equals the image index, and the None entry sits at position imageCount.
        /// </summary>
        private void doMaterials()
        {
            materialList.Items.Clear();
            for (int i = 0; i < mshData[currentMesh].materialCount; i++)
                materialList.Items.Add(i);
            materialList.Items.Add("New");

            diffuseCombo.Items.Clear();
            environmentCombo.Items.Clear();
            lightmapCombo.Items.Clear();
            specularCombo.Items.Clear();
            for (int i = 0; i < mshData[currentMesh].imageCount; i++)
            {
                diffuseCombo.Items.Add("[" + i + "] " + Msh.StrFromByteArray(mshData[currentMesh].textureNames[i]));
                environmentCombo.Items.Add("[" + i + "] " + Msh.StrFromByteArray(mshData[currentMesh].textureNames[i]));
                lightmapCombo.Items.Add("[" + i + "] " + Msh.StrFromByteArray(mshData[currentMesh].textureNames[i]));
                specularCombo.Items.Add("[" + i + "] " + Msh.StrFromByteArray(mshData[currentMesh].textureNames[i]));

            }

            diffuseCombo.Items.Add("[255] None");
            environmentCombo.Items.Add("[255] None");
            lightmapCombo.Items.Add("[255] None");
            specularCombo.Items.Add("[255] None");

            materialPanel.Dock = DockStyle.Fill;
            materialPanel.Visible = true;
            materialPanel.BringToFront();

            materialList.SetSelected(0, true);
            return;
        }
        /// <summary>
        /// The New entry at position imageCount lets imageUpdate_Click append a name;
        /// textureNames[0] is read directly, so at least one image must exist.
        /// </summary>
        private void doImages()
        {
            imageList.Items.Clear();
            for (int i = 0; i < mshData[currentMesh].imageCount; i++)
                imageList.Items.Add(i);
            imageList.Items.Add("New");

            imageList.SetSelected(0, true);
            imageName.Text = Msh.StrFromByteArray(mshData[currentMesh].textureNames[0]);

            imagePanel.Dock = DockStyle.Fill;
            imagePanel.Visible = true;
            imagePanel.BringToFront();

            return;
        }
        /// <summary>
        /// Copies the file's flags and counts into the basic panel; counts go into text boxes that
        /// basicUpdate_Click parses back, and hasNames is shown in the morph animation box.
        /// </summary>
        private void doBasicPanel(TreeNode node)
        {
            basicHasBones.Checked = mshData[currentMesh].hasBones;
            basicHasMorphAnim.Checked = mshData[currentMesh].hasNames;
            
            basicAnchorCount.Text = "" + mshData[currentMesh].anchorCount;
            
            basicHasBinding.Checked = mshData[currentMesh].hasBinding;

            basicHasDeformGroup.Checked = mshData[currentMesh].hasDeformGroup;
            basicTexturedMod.Checked = mshData[currentMesh].texturedMod;
            basicAutoAnimated.Checked = mshData[currentMesh].autoAnimated;
            basicHideHair.Checked = mshData[currentMesh].hideHair;
            basicHideHead.Checked = mshData[currentMesh].hideHead;

            basicHasFoundation.Checked = mshData[currentMesh].hasFoundation;
            basicHasLand.Checked = mshData[currentMesh].hasLand;
            basicHasSubmesh.Checked = mshData[currentMesh].hasSubmesh;
            submeshCount.Text = "" + mshData[currentMesh].submeshCount;
            basicHasRooms.Checked = mshData[currentMesh].hasRooms;
            roomCount.Text = "" + mshData[currentMesh].roomCount;
            basicHasBlueprint.Checked = mshData[currentMesh].hasBlueprint;
            basicHasMesh2.Checked = mshData[currentMesh].hasMesh2;
            basicHasWall.Checked = mshData[currentMesh].hasWall;
            basicHasMesh1.Checked = mshData[currentMesh].hasMesh1;
            basicHasTransform.Checked = mshData[currentMesh].hasTransform;
            transformCount.Text = "" + mshData[currentMesh].transformCount;
            basicHasFloor.Checked = mshData[currentMesh].hasFloor;
            basicHasNames2.Checked = mshData[currentMesh].hasNames2;
            

            basicPanel.Dock = DockStyle.Fill;
            basicPanel.Visible = true;
            basicPanel.BringToFront();
        }
        
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Valletec's Msh File Manipulator, Version: " + Version +
            "\nThis program is based on data deconstruction done at TMWS, and continued at DCMF." +
            "\nThis is BETA code, do NOT save over the only copy of your work!\n");
            
            return;
        }

        /// <summary>
        /// Writes the basic panel back into the file of the selected root, whose index is the slot.
        /// Parts switched from off to on get fresh empty storage. Submesh names, rooms and
        /// transforms are only ever grown: lowering a count keeps the longer array, so raising it
        /// again up to the old length brings back the earlier entries.
        /// </summary>
        private void basicUpdate_Click(object sender, EventArgs e)
        {
            TreeNode tn = mshTree.SelectedNode;
            mshData[tn.Index].hasBones = basicHasBones.Checked;
            // Turning bones on for a file with no bones calls loadBonesdat to supply them.
            if (mshData[tn.Index].hasBones && mshData[tn.Index].boneCount == 0) loadBonesdat();
            mshData[tn.Index].hasNames = basicHasMorphAnim.Checked;
            mshData[tn.Index].texturedMod = basicTexturedMod.Checked;
            mshData[tn.Index].autoAnimated = basicAutoAnimated.Checked;
            mshData[tn.Index].hideHair = basicHideHair.Checked;
            mshData[tn.Index].hideHead = basicHideHead.Checked;

            if (basicHasDeformGroup.Checked && !mshData[tn.Index].hasDeformGroup)
            {
                // A newborn DeformGroup - defaults.
                mshData[tn.Index].deformGroup.size = 34;            // For 16 handle indices.
                mshData[tn.Index].deformGroup.u0 = new byte[32];    // Just a bunch of zeroes.
            }
            mshData[tn.Index].hasDeformGroup = basicHasDeformGroup.Checked;

            mshData[tn.Index].hasSubmesh = basicHasSubmesh.Checked;
            // The typed submesh count is stored below even when hasSubmesh is off.
            int i1 = Safe.ParseInt32(submeshCount.Text);
            if (mshData[tn.Index].hasSubmesh)
            {
                if (mshData[tn.Index].submeshNames == null)
                {
                    if (i1 > 0)
                    {
                        mshData[tn.Index].submeshNames = new byte[i1][];
                        for (int i = 0; i < i1; i++)
                            mshData[tn.Index].submeshNames[i] = new byte[32];
                    }

                }
                else
                {
                    // Growing copies the old names into a longer array and gives each new slot a
                    // 32-byte name; for example 2 names grown to 5 keeps entries 0 and 1 and adds
                    // entries 2 to 4.
                    if(i1 > mshData[tn.Index].submeshNames.Length)
                    {
                        byte[][] row = new byte[i1][];
                        mshData[tn.Index].submeshNames.CopyTo(row, 0);
                        for (int i = mshData[tn.Index].submeshNames.Length; i < i1; i++)
                            row[i] = new byte[32];
                        
                        mshData[tn.Index].submeshNames = row;
                    }
                }
            }
            // The count is stored as typed, even below the array length, since the array is never
            // trimmed.
            mshData[tn.Index].submeshCount = i1;

            mshData[tn.Index].hasRooms = basicHasRooms.Checked;
            int i2 = Safe.ParseInt32(roomCount.Text);
            // Unlike submesh names, room storage is built or grown whether or not hasRooms is
            // checked.
            if (mshData[tn.Index].rooms == null)
            {
                if (i2 > 0)
                {
                    mshData[tn.Index].rooms = new Msh.Room[i2];
                    for (int i = 0; i < i2; i++)
                    {
                        // Rooms in a new array get a 32-byte name and an empty BasicMesh, while
                        // rooms added by growing below get only a name.
                        mshData[tn.Index].rooms[i].name = new byte[32];
                        mshData[tn.Index].rooms[i].roomMesh = new Msh.BasicMesh();
                    }
                }
            }
            else
            {
                if(i2 > mshData[tn.Index].rooms.Length)
                {
                    Msh.Room[] row = new Msh.Room[i2];

                    mshData[tn.Index].rooms.CopyTo(row, 0);
                    for (int i = mshData[tn.Index].rooms.Length; i < i2; i++)
                    {
                        row[i] = new Msh.Room();
                        row[i].name = new byte[32];
                    }
                    
                    mshData[tn.Index].rooms = row;
                }
            }
            mshData[tn.Index].roomCount = i2;

            mshData[tn.Index].hasTransform = basicHasTransform.Checked;
            int i3 = Safe.ParseInt32(transformCount.Text);
            if (mshData[tn.Index].transforms == null)
            {
                if (i3 > 0)
                {
                    mshData[tn.Index].transforms = new Msh.Transform[i3];
                    for (int i = 0; i < i3; i++)
                    {
                        // Each new transform gets a 36-byte matrix buffer, 4 × 3 × 3, and 13-byte
                        // pos and unknown1 buffers, all zero.
                        mshData[tn.Index].transforms[i].matrix = new byte[(4 * 3 * 3)];
                        mshData[tn.Index].transforms[i].pos = new byte[13];
                        mshData[tn.Index].transforms[i].unknown1 = new byte[13];
                    }
                }
            }
            else
            {
                if(i3 > mshData[tn.Index].transforms.Length)
                {
                    Msh.Transform[] row = new Msh.Transform[i3];
                    mshData[tn.Index].transforms.CopyTo(row, 0);
                    for (int i = mshData[tn.Index].transforms.Length; i < i3; i++)
                    {
                        row[i] = new Msh.Transform();
                        row[i].matrix = new byte[(4 * 3 * 3)];
                        row[i].pos = new byte[13];
                        row[i].unknown1 = new byte[13];
                    }

                    mshData[tn.Index].transforms = row;
                }
            }
            mshData[tn.Index].transformCount = i3;

            mshData[tn.Index].hasNames2 = basicHasNames2.Checked;
            // A part gets a new empty BasicMesh only when it changes from off to on; turning it
            // off keeps the old data in the field, but switching it back on replaces that data.
            if (!mshData[tn.Index].hasBinding && basicHasBinding.Checked) mshData[tn.Index].binding = new Msh.BasicMesh();
            mshData[tn.Index].hasBinding = basicHasBinding.Checked;
            if (!mshData[tn.Index].hasFloor && basicHasFloor.Checked) mshData[tn.Index].floor = new Msh.BasicMesh();
            mshData[tn.Index].hasFloor = basicHasFloor.Checked;
            if (!mshData[tn.Index].hasWall && basicHasWall.Checked) mshData[tn.Index].wall = new Msh.BasicMesh();
            mshData[tn.Index].hasWall = basicHasWall.Checked;
            if (!mshData[tn.Index].hasLand && basicHasLand.Checked) mshData[tn.Index].land = new Msh.BasicMesh();
            mshData[tn.Index].hasLand = basicHasLand.Checked;
            if (!mshData[tn.Index].hasMesh1 && basicHasMesh1.Checked) mshData[tn.Index].mesh1 = new Msh.BasicMesh();
            mshData[tn.Index].hasMesh1 = basicHasMesh1.Checked;
            if (!mshData[tn.Index].hasFoundation && basicHasFoundation.Checked) mshData[tn.Index].foundation = new Msh.BasicMesh();
            mshData[tn.Index].hasFoundation = basicHasFoundation.Checked;

            mshData[tn.Index].hasBlueprint = basicHasBlueprint.Checked;

            if (!mshData[tn.Index].hasMesh2 && basicHasMesh2.Checked) mshData[tn.Index].mesh2 = new Msh.BasicMesh();
            mshData[tn.Index].hasMesh2 = basicHasMesh2.Checked;
            byte i4;
            // TryParse sets i4 to zero when the text is not a number from 0 to 255, so an invalid
            // entry becomes a count of zero.
            byte.TryParse(basicAnchorCount.Text, out i4);
            if (i4 > mshData[tn.Index].anchorCount)
            {
                Msh.Anchor[] row = new Msh.Anchor[i4];
                // With a count of zero there is nothing to keep, so the old array is not read.
                if (mshData[tn.Index].anchorCount != 0)
                    mshData[tn.Index].anchors.CopyTo(row, 0);
                for (int i = mshData[tn.Index].anchorCount; i < i4; i++)
                {
                    row[i] = new Msh.Anchor();
                    row[i].name = new byte[32];
                    // Each new anchor gets a 32-byte name and four position rows of three floats,
                    // all zero.
                    row[i].position = new float[4][];
                    row[i].position[0] = new float[3];
                    row[i].position[1] = new float[3];
                    row[i].position[2] = new float[3];
                    row[i].position[3] = new float[3];
                }
                mshData[tn.Index].anchors = row;
            }
            mshData[tn.Index].anchorCount = i4;
            
            // Marks the file as changed and rebuilds its subtree so the new counts and parts show.
            tn.BackColor = Color.Yellow;
            mshData[tn.Index].ShowMeshTree(tn);
        }

        /// <summary>
        /// Any position at or past imageCount is the New entry, which starts with an empty name
        /// box.
        /// </summary>
        private void imageList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (imageList.SelectedIndex >= mshData[currentMesh].imageCount)
            {
                imageName.Text = "";
                return;
            }
            else
                imageName.Text = Msh.StrFromByteArray(mshData[currentMesh].textureNames[imageList.SelectedIndex]);
        }

        /// <summary>
        /// Names longer than 32 characters are rejected before anything changes. Choosing New grows
        /// textureNames by one slot: with 3 images, New is index 3, imageCount becomes 4, the array
        /// grows to 4 and index 3 receives the name.
        /// </summary>
        private void imageUpdate_Click(object sender, EventArgs e)
        {
            if (imageName.Text.Length > 32)
            {
                MessageBox.Show("Error: Image file name too long, 32 characters max.");
                return;
            }

            if (imageList.SelectedIndex >= mshData[currentMesh].imageCount)
            {
                mshData[currentMesh].imageCount++;

                byte[][] data = new byte[mshData[currentMesh].imageCount][];
                mshData[currentMesh].textureNames.CopyTo(data, 0);

                mshData[currentMesh].textureNames = data;
            }

            // Either way the name goes into the selected index.
            mshData[currentMesh].textureNames[imageList.SelectedIndex] = Msh.StrToByteArray(imageName.Text);

            // currentNode is the root that Modify found; it is painted as changed and rebuilt so
            // the new name appears in the tree.
            currentNode.BackColor = Color.Yellow;
            mshData[currentMesh].ShowMeshTree(currentNode);

            return;
        }
    }
}
