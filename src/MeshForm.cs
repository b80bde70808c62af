/*
 * Event handlers for editing the loaded models in mshData: the model picked by currentMesh, and
 * within it the mesh picked by editGroup and editMesh. The bone strategy list shows one of three
 * option panels, and the donor controls take group and mesh counts from a separately loaded Msh
 * held in mshDonor. Skeletons are written to Bones.dat in the field order that loadBonesdat reads
 * from the embedded DefaultBones resource. Scaling acts on the model whose tree root
 * scaleToolStripMenuItem_Click stores in currentNode, so that handler must run before
 * scaleUpdate_Click.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.Xna.Framework;
using System.Media;
using MeshManip.Properties;

namespace MeshManip
{
    public partial class MeshForm : Form
    {
        static int MAXMESHES = 50;
        private struct clip
        {
            public int index1;
            public int index2;
            public int baseType;
            public string type;
        }

        /// <summary>
        /// Shows at most one option group for the chosen strategy: index 2 the all-same group, 3
        /// the donor group, 4 the formula group; any other index hides all three.
        /// </summary>
        private void meshBoneStrategy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // picked same bones for all
            if (meshBoneStrategy.SelectedIndex == 2)
            {
                this.meshAllSameGroup.Visible = true;
                this.meshFormulaGroup.Visible = false;
                this.meshPickDonorGroup.Visible = false;
            }
            // picked per-mesh, pick donor
            else if (meshBoneStrategy.SelectedIndex == 3)
            {
                this.meshFormulaGroup.Visible = false;
                this.meshAllSameGroup.Visible = false;
                this.meshPickDonorGroup.Visible = true;
                // With no donor loaded yet, only the empty donor panel is shown; the donor file
                // button fills it later.
                if (mshDonor == null)
                    return;
                meshDonorFile.Text = mshDonor.basefile;
                // An empty mshFile is how a donor that failed to read is recognised, as in
                // meshDonorPickFile_Click, so its groups are not read.
                if (mshDonor.mshFile.Equals(""))
                    return;
                // The group spinner is limited to valid donor group indexes and keeps the edited
                // group number when the donor has it; for example, editGroup 3 against a donor
                // with 2 groups gives Maximum 1, so the value falls back to 0.
                meshDonorGroup.Maximum = mshDonor.groupCount - 1;
                if (editGroup <= meshDonorGroup.Maximum)
                    meshDonorGroup.Value = editGroup;
                else
                    meshDonorGroup.Value = 0;
                // The mesh limit comes from the donor group just chosen, and the edited mesh
                // number is kept by the same rule as the group.
                meshDonorMesh.Maximum = mshDonor.groups[(int) meshDonorGroup.Value].meshCount - 1;
                if (editMesh <= meshDonorMesh.Maximum)
                    meshDonorMesh.Value = editMesh;
                else
                    meshDonorMesh.Value = 0;
            }
            // formula
            else if (meshBoneStrategy.SelectedIndex == 4)
            {
                this.meshFormulaGroup.Visible = true;
                this.meshAllSameGroup.Visible = false;
                this.meshPickDonorGroup.Visible = false;
            }
            else 
            {
                this.meshFormulaGroup.Visible = false;
                this.meshAllSameGroup.Visible = false;
                this.meshPickDonorGroup.Visible = false;
            }
        }
        
        /// <summary>
        /// Writes the skeleton of the model that owns the selected tree node to Bones.dat in the
        /// working directory, replacing any existing file.
        /// </summary>
        private void saveBonesdatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode currentNode = mshTree.SelectedNode;
            if (currentNode == null)
            {
                MessageBox.Show("Select a msh with the bones to save");
                return;
            }
            if (System.IO.File.Exists("Bones.dat"))
                System.IO.File.Delete("Bones.dat");
            System.IO.BinaryWriter binaryWriter = new System.IO.BinaryWriter(System.IO.File.Create("Bones.dat"));
            try
            {
                // The empty loop climbs to the top-level node, whose Index is used directly as the
                // mshData index, so tree roots must be in the same order as mshData.
                for (; currentNode.Level != 0; currentNode = currentNode.Parent)
                {
                }
                // Layout is u0, boneCount, then for each bone the name bytes, parent, and the
                // rest, min, max and pos vectors as three floats each, matching the order
                // loadBonesdat reads.
                binaryWriter.Write(mshData[currentNode.Index].u0);
                binaryWriter.Write(mshData[currentNode.Index].boneCount);
                for (int index = 0; index < mshData[currentNode.Index].boneCount; ++index)
                {
                    // The name array is written raw with no length prefix, so a file reads back
                    // correctly only when each name is the 32 bytes loadBonesdat expects.
                    binaryWriter.Write(mshData[currentNode.Index].bones[index].name);
                    binaryWriter.Write(mshData[currentNode.Index].bones[index].parent);
                    binaryWriter.Write(mshData[currentNode.Index].bones[index].rest.X);
                    binaryWriter.Write(mshData[currentNode.Index].bones[index].rest.Y);
                    binaryWriter.Write(mshData[currentNode.Index].bones[index].rest.Z);
                    binaryWriter.Write(mshData[currentNode.Index].bones[index].min.X);
                    binaryWriter.Write(mshData[currentNode.Index].bones[index].min.Y);
                    binaryWriter.Write(mshData[currentNode.Index].bones[index].min.Z);
                    binaryWriter.Write(mshData[currentNode.Index].bones[index].max.X);
                    binaryWriter.Write(mshData[currentNode.Index].bones[index].max.Y);
                    binaryWriter.Write(mshData[currentNode.Index].bones[index].max.Z);
                    binaryWriter.Write(mshData[currentNode.Index].bones[index].pos.X);
                    binaryWriter.Write(mshData[currentNode.Index].bones[index].pos.Y);
                    binaryWriter.Write(mshData[currentNode.Index].bones[index].pos.Z);
                }
            }
            catch(Exception except)
            {
                // A failed write is only reported; the partly written file stays on disk.
                MessageBox.Show("Error: Could not write bone data to disk. Original error: " + except.Message);
            }
            finally {
                // Closing the writer also closes the file stream, on success or failure.
                binaryWriter.Close();
            }
        }

        /// <summary>
        /// Replaces the current model's skeleton with the one stored in the embedded DefaultBones
        /// resource rather than Bones.dat, reading the field order
        /// saveBonesdatToolStripMenuItem_Click writes.
        /// </summary>
        public void loadBonesdat()
        {
            byte[] buffer = MeshManip.Properties.Resources.DefaultBones;
            System.IO.BinaryReader binaryReader = new System.IO.BinaryReader(new System.IO.MemoryStream(buffer, false));
            mshData[currentMesh].u0 = binaryReader.ReadInt32();
            mshData[currentMesh].boneCount = binaryReader.ReadInt32();
            // If the resource ends early, ReadInt32 or ReadSingle throws EndOfStreamException and
            // the fields already assigned stay changed.
            mshData[currentMesh].bones = new Msh.Bone[mshData[currentMesh].boneCount];
            for (int index = 0; index < mshData[currentMesh].boneCount; ++index)
            {
                mshData[currentMesh].bones[index].name = binaryReader.ReadBytes(32);
                mshData[currentMesh].bones[index].parent = binaryReader.ReadInt32();
                mshData[currentMesh].bones[index].rest.X = binaryReader.ReadSingle();
                mshData[currentMesh].bones[index].rest.Y = binaryReader.ReadSingle();
                mshData[currentMesh].bones[index].rest.Z = binaryReader.ReadSingle();
                mshData[currentMesh].bones[index].min.X = binaryReader.ReadSingle();
                mshData[currentMesh].bones[index].min.Y = binaryReader.ReadSingle();
                mshData[currentMesh].bones[index].min.Z = binaryReader.ReadSingle();
                mshData[currentMesh].bones[index].max.X = binaryReader.ReadSingle();
                mshData[currentMesh].bones[index].max.Y = binaryReader.ReadSingle();
                mshData[currentMesh].bones[index].max.Z = binaryReader.ReadSingle();
                mshData[currentMesh].bones[index].pos.X = binaryReader.ReadSingle();
                mshData[currentMesh].bones[index].pos.Y = binaryReader.ReadSingle();
                mshData[currentMesh].bones[index].pos.Z = binaryReader.ReadSingle();
            }
        }

        // Verticies button
        private void vertexFindNearest_Click(object sender, EventArgs e)
        {
            // The starting value of 1 is also the search radius: only a vertex whose vectDist from
            // the typed point is below 1 can be chosen.
            float shortest = 1;
            int closestVertex = 0;
            Vector3 inputPos = new Vector3();

            // Text that does not parse becomes 0, so a blank box searches at 0 on that axis.
            inputPos.X = Safe.ParseSingle(vertexPosX.Text);
            inputPos.Y = Safe.ParseSingle(vertexPosY.Text);
            inputPos.Z = Safe.ParseSingle(vertexPosZ.Text);

            
            // now compare the text boxes to the verticies
            for (int index = 0; index < mshData[currentMesh].groups[editGroup].meshes[editMesh].vertexCount; index++)
            {
                float dist = vectDist(inputPos, mshData[currentMesh].groups[editGroup].meshes[editMesh].verticies[index].position);
                // The strict comparison keeps the lowest index when two vertices are equally
                // close.
                if (dist < shortest)
                {
                    shortest = dist;
                    closestVertex = index;
                }
            }
            // Still 1 means no vertex came nearer than 1, for example when the nearest is at
            // distance 1.5 or the mesh has no vertices; the vertex ID control is then left alone.
            if (shortest == 1)
            {
                MessageBox.Show("Nothing even close to the coordinates you entered");
                return;
            }
            vertexVertexID.Value = closestVertex;
        }

        // Donor Pick button
        private void meshDonorPickFile_Click(object sender, EventArgs e)
        {
            // Loads a user-chosen donor msh and points the donor spinners at the edited group and
            // mesh when the donor has them.
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            // The previous donor is replaced before the read is checked, so after a failed read
            // mshDonor holds the unreadable file.
            this.mshDonor = new Msh(openFileDialog1.FileName);
            if (mshDonor.mshFile.Equals(""))
            {
                MessageBox.Show("Donor msh file not read properly, unable to apply weights");
                return;
            }
            meshDonorFile.Text = mshDonor.basefile;
            
            // Same clamping as in meshBoneStrategy_SelectedIndexChanged: keep editGroup and
            // editMesh when in range, otherwise 0.
            meshDonorGroup.Maximum = mshDonor.groupCount - 1;
            if (editGroup <= meshDonorGroup.Maximum)
                meshDonorGroup.Value = editGroup;
            else
                meshDonorGroup.Value = 0;
            meshDonorMesh.Maximum = mshDonor.groups[(int) meshDonorGroup.Value].meshCount - 1;
            if (editMesh <= meshDonorMesh.Maximum)
                meshDonorMesh.Value = editMesh;
            else
                meshDonorMesh.Value = 0;
        }

        private void meshDonorGroup_ValueChanged(object sender, EventArgs e)
        {
            if (mshDonor.mshFile.Equals(""))
                return;
            int index = (int) meshDonorGroup.Value;
            // When the donor group changes, the mesh spinner is limited to that group's mesh
            // count.
            meshDonorMesh.Maximum = mshDonor.groups[index].meshCount - 1;
            if (meshDonorMesh.Value >= meshDonorMesh.Maximum)
                return;
            meshDonorMesh.Value = new decimal(0);
        }

        /// <summary>
        /// Maps value linearly from min..max onto 0..65535 and truncates; with min -1, max 1 and
        /// value 0, diff is 2, the scale 32767.5 and the result 32767. A zero-width range returns 0
        /// instead of dividing by zero; value is expected to lie within the range.
        /// </summary>
        private ushort EncodeUInt16(float min, float max, float value)
        {
            float diff = max - min;
                if (diff == 0.0)
                    return 0;
            float num = ushort.MaxValue / diff;
                return (ushort) ((value - min) * num);
        }

        
        // "Scale Model Button"
        private void scaleUpdate_Click(object sender, EventArgs e)
        {
            // Multiplies the current model by the three typed factors: bone positions, mesh
            // bounds, vertex positions and normals, re-encoding each vertex's packed 16-bit
            // fields.
            float scaleX, scaleY, scaleZ;
            // Msh reads a normal as (stored - 32767) / 8000, so this range writes it back the same way.
            float min = -32767f / 8000;
            // With these bounds diff is 65535/8000, so the scale is exactly 8000 and a normal
            // component n encodes as n*8000 + 32767, truncated: 0 gives 32767 and 1 gives 40767.
            float max = 32768f / 8000;

            // A parse failure returns before any model data is changed.
            try
            {
                scaleX = float.Parse(this.scaleX.Text);
                scaleY = float.Parse(this.scaleY.Text);
                scaleZ = float.Parse(this.scaleZ.Text);
                
            }
            catch (Exception except)
            {
                Console.WriteLine("Exception - StackTrace: {0}", except.StackTrace);
                MessageBox.Show("Could not parse one of your scaling factors");
                return;
            }

            // ok first scale the skeleton
            for (int index = 0; index < mshData[currentMesh].boneCount; ++index)
            {
                mshData[currentMesh].bones[index].pos.X *= scaleX;
                mshData[currentMesh].bones[index].pos.Y *= scaleY;
                mshData[currentMesh].bones[index].pos.Z *= scaleZ;
            }


            for (int groupid = 0; groupid < mshData[currentMesh].groupCount; groupid++)
            {
                for (int meshid = 0; meshid < mshData[currentMesh].groups[groupid].meshCount; meshid++)
                {
                    // Bounds are scaled before the vertices so each vertex is encoded against the
                    // new bounds; with both scaled by the same nonzero factor a vertex keeps its
                    // fraction of the range, so one midway between minPos and maxPos still encodes
                    // near 32767.
                    mshData[currentMesh].groups[groupid].meshes[meshid].minPos.X *= scaleX;
                    mshData[currentMesh].groups[groupid].meshes[meshid].minPos.Y *= scaleY;
                    mshData[currentMesh].groups[groupid].meshes[meshid].minPos.Z *= scaleZ;

                    mshData[currentMesh].groups[groupid].meshes[meshid].maxPos.X *= scaleX;
                    mshData[currentMesh].groups[groupid].meshes[meshid].maxPos.Y *= scaleY;
                    mshData[currentMesh].groups[groupid].meshes[meshid].maxPos.Z *= scaleZ;

                    
                    for (int vertexid = 0; vertexid < mshData[currentMesh].groups[groupid].meshes[meshid].vertexCount; vertexid++)
                    {
                        mshData[currentMesh].groups[groupid].meshes[meshid].verticies[vertexid].position.X *= scaleX;
                        mshData[currentMesh].groups[groupid].meshes[meshid].verticies[vertexid].posX = EncodeUInt16(mshData[currentMesh].groups[groupid].meshes[meshid].minPos.X, mshData[currentMesh].groups[groupid].meshes[meshid].maxPos.X, mshData[currentMesh].groups[groupid].meshes[meshid].verticies[vertexid].position.X);
                        mshData[currentMesh].groups[groupid].meshes[meshid].verticies[vertexid].position.Y *= scaleY;
                        mshData[currentMesh].groups[groupid].meshes[meshid].verticies[vertexid].posY = EncodeUInt16(mshData[currentMesh].groups[groupid].meshes[meshid].minPos.Y, mshData[currentMesh].groups[groupid].meshes[meshid].maxPos.Y, mshData[currentMesh].groups[groupid].meshes[meshid].verticies[vertexid].position.Y);
                        mshData[currentMesh].groups[groupid].meshes[meshid].verticies[vertexid].position.Z *= scaleZ;
                        mshData[currentMesh].groups[groupid].meshes[meshid].verticies[vertexid].posZ = EncodeUInt16(mshData[currentMesh].groups[groupid].meshes[meshid].minPos.Z, mshData[currentMesh].groups[groupid].meshes[meshid].maxPos.Z, mshData[currentMesh].groups[groupid].meshes[meshid].verticies[vertexid].position.Z);
                        
                        // A normal scales by the inverse factors, then is made unit length again.
                        mshData[currentMesh].groups[groupid].meshes[meshid].verticies[vertexid].normal.X /= scaleX;
                        mshData[currentMesh].groups[groupid].meshes[meshid].verticies[vertexid].normal.Y /= scaleY;
                        mshData[currentMesh].groups[groupid].meshes[meshid].verticies[vertexid].normal.Z /= scaleZ;
                        // Normalizing restores unit length after the division, so every component
                        // stays inside the fixed normal range set above.
                        mshData[currentMesh].groups[groupid].meshes[meshid].verticies[vertexid].normal = Vector3.Normalize(mshData[currentMesh].groups[groupid].meshes[meshid].verticies[vertexid].normal);
                        mshData[currentMesh].groups[groupid].meshes[meshid].verticies[vertexid].normX = EncodeUInt16(min, max, mshData[currentMesh].groups[groupid].meshes[meshid].verticies[vertexid].normal.X);
                        mshData[currentMesh].groups[groupid].meshes[meshid].verticies[vertexid].normY = EncodeUInt16(min, max, mshData[currentMesh].groups[groupid].meshes[meshid].verticies[vertexid].normal.Y);
                        mshData[currentMesh].groups[groupid].meshes[meshid].verticies[vertexid].normZ = EncodeUInt16(min, max, mshData[currentMesh].groups[groupid].meshes[meshid].verticies[vertexid].normal.Z);   
                    }
                }
            }
            // currentNode must already hold the model root stored by scaleToolStripMenuItem_Click;
            // that root is colored yellow.
            currentNode.BackColor = System.Drawing.Color.Yellow;
            mshData[currentMesh].ShowMeshTree(currentNode, mshTree.SelectedNode.Level, mshTree.SelectedNode.Index);
        }

        private void scaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the scale panel filling the form and stores the selected model's root node in
            // currentNode for scaleUpdate_Click.
            currentNode = mshTree.SelectedNode;
            hideAllPanels();
            while (currentNode.Level != 0)
                currentNode = currentNode.Parent;
            this.scalePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scalePanel.Visible = true;
            this.scalePanel.BringToFront();
        }

        /// <summary>
        /// Shared text box check: text that float.Parse rejects is replaced with 0.0 after a
        /// message.
        /// </summary>
        private void ValidateFloatingText(object sender, EventArgs e)
        {
            var txt = (TextBox)sender;
            try
            {
                float.Parse(txt.Text);
            }
            catch (Exception except)
            {
                Console.WriteLine("Exception - StackTrace: {0}", except.StackTrace);
                MessageBox.Show("Invalid Floating Point Value, reverting to 0.0");
                txt.Text = "0.0";
            }
        }

        /// <summary>
        /// Loads only the first dropped file through readAFile, then activates the form so it takes
        /// focus after a drop from another window.
        /// </summary>
        private void mshTree_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                var data = (Array)e.Data.GetData(DataFormats.FileDrop);
                if (data == null)
                return;
                var filename = data.GetValue(0).ToString(); 
                this.readAFile(filename);
                this.Activate();
                   
            }
            catch (Exception ex)
            {
                // Errors go only to the console; the user sees no message.
                Console.WriteLine("Error in DragDrop function: " + ex.Message);                      
            }                    
        }
        /// <summary>
        /// File drops get the copy cursor; any other data gets None, so the drop is refused.
        /// </summary>
        private void mshTree_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }
    }
}
