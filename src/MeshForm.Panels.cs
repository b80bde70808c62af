/*
 * Event handlers for the mesh form's side panels. Each panel pairs a selection handler, which
 * copies one record of the open file mshData[currentMesh] into controls, with an Update handler
 * that writes the controls back into that record. Every Update handler then paints currentNode
 * yellow and rebuilds its subtree through ShowMeshTree. The panels cover materials, group names,
 * anchors, single-vertex weights and whole-mesh weights; mesh weights can also be computed from
 * bone positions or copied from a donor file held in mshDonor. The handlers share the form fields
 * currentMesh, editGroup, editMesh, currentNode, nextMesh and marked, so these must point at the
 * record being edited before any Update button is pressed.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace MeshManip
{
	public partial class MeshForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Fills the material panel from the selected material. A list position at or beyond
		/// materialCount has no stored material, so every control is reset to zero or unchecked,
		/// giving a blank entry that materialUpdate_Click can turn into a new material.
		/// </summary>
		private void materialList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Any index from materialCount upward takes the blank branch; only indices 0 to
			// materialCount-1 are read from the materials array.
			if (materialList.SelectedIndex >= mshData[currentMesh].materialCount)
			{
				diffuseCombo.SelectedIndex = 0;
				environmentCombo.SelectedIndex = 0;
				lightmapCombo.SelectedIndex = 0;
				specularCombo.SelectedIndex = 0;
				materialVisibleBothSides.Checked = false;
				materialContinuousU.Checked = false;
				materialContinuousV.Checked = false;
				materialTextureForShadow.Checked = false;
				materialAlpha.Checked = false;
				materialAlphaNotCombined.Checked = false;
				materialUnkAlphaMode.Checked = false;
				materialTranslucent.Checked = false;
				materialDepthCue.Checked = false;
				materialUnkClipMode.Checked = false;
				materialUnkDrawMode.Checked = false;
				materialHasUVMap.Checked = false;
				materialNoShadow.Checked = false;
				materialNoLightmap.Checked = false;
				materialHide.Checked = false;
				materialFlatMapAlpha.Value = new decimal(0);
				materialSpecialAlpha.Checked = false;
				materialWaterMode.Checked = false;
				materialWaterMode2.Checked = false;
				materialHasClear.Checked = false;
				materialScrollLeft.Value = new decimal(0);
				materialScrollUp.Value = new decimal(0);
				materialRotate.Value = new decimal(0);
				materialU4a.Value = new decimal(0);
				materialColorB.Value = new decimal(0);
				materialColorG.Value = new decimal(0);
				materialColorR.Value = new decimal(0);
				materialColorA.Value = new decimal(0);
				materialU5.Value = new decimal(0);
			}
			else
			{
				// A texture slot value of 255 is shown as the combo entry at position imageCount,
				// and any other value is used directly as the combo position. For example, with
				// imageCount 4, diffuse 2 selects entry 2 and diffuse 255 selects entry 4.
				if (mshData[currentMesh].materials[materialList.SelectedIndex].diffuse == 255) diffuseCombo.SelectedIndex = mshData[currentMesh].imageCount;
				else diffuseCombo.SelectedIndex = mshData[currentMesh].materials[materialList.SelectedIndex].diffuse;

				if (mshData[currentMesh].materials[materialList.SelectedIndex].environment == 255) environmentCombo.SelectedIndex = mshData[currentMesh].imageCount;
				else environmentCombo.SelectedIndex = mshData[currentMesh].materials[materialList.SelectedIndex].environment;

				if (mshData[currentMesh].materials[materialList.SelectedIndex].lightmap == 255) lightmapCombo.SelectedIndex = mshData[currentMesh].imageCount;
				else lightmapCombo.SelectedIndex = mshData[currentMesh].materials[materialList.SelectedIndex].lightmap;

				if (mshData[currentMesh].materials[materialList.SelectedIndex].specular == 255) specularCombo.SelectedIndex = mshData[currentMesh].imageCount;
				else specularCombo.SelectedIndex = mshData[currentMesh].materials[materialList.SelectedIndex].specular;
				materialVisibleBothSides.Checked = mshData[currentMesh].materials[materialList.SelectedIndex].visibleBothSides;
				materialContinuousU.Checked = mshData[currentMesh].materials[materialList.SelectedIndex].continuousU;
				materialContinuousV.Checked = mshData[currentMesh].materials[materialList.SelectedIndex].continuousV;
				materialTextureForShadow.Checked = mshData[currentMesh].materials[materialList.SelectedIndex].textureForShadow;
				materialAlpha.Checked = mshData[currentMesh].materials[materialList.SelectedIndex].alpha;
				materialAlphaNotCombined.Checked = mshData[currentMesh].materials[materialList.SelectedIndex].alphaNotCombined;
				materialUnkAlphaMode.Checked = mshData[currentMesh].materials[materialList.SelectedIndex].unkAlphaMode;
				materialTranslucent.Checked = mshData[currentMesh].materials[materialList.SelectedIndex].isTranslucent;
				materialDepthCue.Checked = mshData[currentMesh].materials[materialList.SelectedIndex].depthCue;
				materialUnkClipMode.Checked = mshData[currentMesh].materials[materialList.SelectedIndex].unknownClipMode;
				materialUnkDrawMode.Checked = mshData[currentMesh].materials[materialList.SelectedIndex].unknownDrawMode;
				materialHasUVMap.Checked = mshData[currentMesh].materials[materialList.SelectedIndex].hasUVMap;
				materialNoShadow.Checked = mshData[currentMesh].materials[materialList.SelectedIndex].noShadowUnder;
				materialNoLightmap.Checked = mshData[currentMesh].materials[materialList.SelectedIndex].noLightmap;
				materialHide.Checked = mshData[currentMesh].materials[materialList.SelectedIndex].hide;
				// These numeric boxes are given byte values, so every stored value lies in 0–255
				// and must fit the box's range.
				materialFlatMapAlpha.Value = mshData[currentMesh].materials[materialList.SelectedIndex].flatMapAlpha;
				materialSpecialAlpha.Checked = mshData[currentMesh].materials[materialList.SelectedIndex].specialAlpha;
				materialWaterMode.Checked = mshData[currentMesh].materials[materialList.SelectedIndex].waterMode;
				materialWaterMode2.Checked = mshData[currentMesh].materials[materialList.SelectedIndex].waterMode2;
				materialHasClear.Checked = mshData[currentMesh].materials[materialList.SelectedIndex].hasClear;
				materialScrollLeft.Value = mshData[currentMesh].materials[materialList.SelectedIndex].scrollLeft;
				materialScrollUp.Value = mshData[currentMesh].materials[materialList.SelectedIndex].scrollUp;
				materialRotate.Value = mshData[currentMesh].materials[materialList.SelectedIndex].rotate;
				materialU4a.Value = mshData[currentMesh].materials[materialList.SelectedIndex].u4a;
				materialColorB.Value = mshData[currentMesh].materials[materialList.SelectedIndex].colorB;
				materialColorG.Value = mshData[currentMesh].materials[materialList.SelectedIndex].colorG;
				materialColorR.Value = mshData[currentMesh].materials[materialList.SelectedIndex].colorR;
				materialColorA.Value = mshData[currentMesh].materials[materialList.SelectedIndex].colorA;
				materialU5.Value = mshData[currentMesh].materials[materialList.SelectedIndex].u5;
			}
		}

		/// <summary>
		/// Writes the material panel back into the selected material. If the selection is the blank
		/// entry past the last material, the array first grows by one. The combo-to-byte mapping is
		/// the reverse of materialList_SelectedIndexChanged.
		/// </summary>
		private void materialUpdate_Click(object sender, System.EventArgs e)
		{
			// The array grows by exactly one slot, so the new material only lands inside it when
			// the selected index equals the old materialCount. For example, a count of 3 with
			// index 3 gives a new array of 4, and index 3 is then valid.
			if (materialList.SelectedIndex >= mshData[currentMesh].materialCount)
			{
				mshData[currentMesh].materialCount++;
				Msh.Material[] temp = new Msh.Material[mshData[currentMesh].materialCount];
				// Copying keeps all existing materials at their old indices; only the appended
				// slot is new.
				mshData[currentMesh].materials.CopyTo(temp,0);
				mshData[currentMesh].materials = temp;
			}
			// The combo entry at position imageCount is stored as 255, and every other position is
			// stored as its own index, truncated to a byte.
			if (diffuseCombo.SelectedIndex == mshData[currentMesh].imageCount) mshData[currentMesh].materials[materialList.SelectedIndex].diffuse = 255;
			else mshData[currentMesh].materials[materialList.SelectedIndex].diffuse = (byte) diffuseCombo.SelectedIndex;
			if (environmentCombo.SelectedIndex == mshData[currentMesh].imageCount) mshData[currentMesh].materials[materialList.SelectedIndex].environment = 255;
			else mshData[currentMesh].materials[materialList.SelectedIndex].environment = (byte) environmentCombo.SelectedIndex;
			if (lightmapCombo.SelectedIndex == mshData[currentMesh].imageCount) mshData[currentMesh].materials[materialList.SelectedIndex].lightmap = 255;
			else mshData[currentMesh].materials[materialList.SelectedIndex].lightmap = (byte) lightmapCombo.SelectedIndex;
			if (specularCombo.SelectedIndex == mshData[currentMesh].imageCount) mshData[currentMesh].materials[materialList.SelectedIndex].specular = 255;
			else mshData[currentMesh].materials[materialList.SelectedIndex].specular = (byte) specularCombo.SelectedIndex;
			mshData[currentMesh].materials[materialList.SelectedIndex].visibleBothSides = materialVisibleBothSides.Checked;
			mshData[currentMesh].materials[materialList.SelectedIndex].continuousU = materialContinuousU.Checked;
			mshData[currentMesh].materials[materialList.SelectedIndex].continuousV = materialContinuousV.Checked;
			mshData[currentMesh].materials[materialList.SelectedIndex].textureForShadow = materialTextureForShadow.Checked;
			mshData[currentMesh].materials[materialList.SelectedIndex].alpha = materialAlpha.Checked;
			mshData[currentMesh].materials[materialList.SelectedIndex].alphaNotCombined = materialAlphaNotCombined.Checked;
			mshData[currentMesh].materials[materialList.SelectedIndex].unkAlphaMode = materialUnkAlphaMode.Checked;
			mshData[currentMesh].materials[materialList.SelectedIndex].isTranslucent = materialTranslucent.Checked;
			mshData[currentMesh].materials[materialList.SelectedIndex].depthCue = materialDepthCue.Checked;
			mshData[currentMesh].materials[materialList.SelectedIndex].unknownClipMode = materialUnkClipMode.Checked;
			mshData[currentMesh].materials[materialList.SelectedIndex].unknownDrawMode = materialUnkDrawMode.Checked;
			mshData[currentMesh].materials[materialList.SelectedIndex].hasUVMap = materialHasUVMap.Checked;
			mshData[currentMesh].materials[materialList.SelectedIndex].noShadowUnder = materialNoShadow.Checked;
			mshData[currentMesh].materials[materialList.SelectedIndex].noLightmap = materialNoLightmap.Checked;
			mshData[currentMesh].materials[materialList.SelectedIndex].hide = materialHide.Checked;
			// The explicit decimal-to-byte cast drops any fraction and throws OverflowException
			// outside 0–255, so these controls must stay within a byte's range.
			mshData[currentMesh].materials[materialList.SelectedIndex].flatMapAlpha = (byte)materialFlatMapAlpha.Value;
			mshData[currentMesh].materials[materialList.SelectedIndex].specialAlpha = materialSpecialAlpha.Checked;
			mshData[currentMesh].materials[materialList.SelectedIndex].waterMode = materialWaterMode.Checked;
			mshData[currentMesh].materials[materialList.SelectedIndex].waterMode2 = materialWaterMode2.Checked;
			mshData[currentMesh].materials[materialList.SelectedIndex].hasClear = materialHasClear.Checked;
			mshData[currentMesh].materials[materialList.SelectedIndex].scrollLeft = (byte)materialScrollLeft.Value;
			mshData[currentMesh].materials[materialList.SelectedIndex].scrollUp = (byte)materialScrollUp.Value;
			mshData[currentMesh].materials[materialList.SelectedIndex].rotate = (byte)materialRotate.Value;
			mshData[currentMesh].materials[materialList.SelectedIndex].u4a = (byte)materialU4a.Value;
			mshData[currentMesh].materials[materialList.SelectedIndex].colorB = (byte)materialColorB.Value;
			mshData[currentMesh].materials[materialList.SelectedIndex].colorG = (byte)materialColorG.Value;
			mshData[currentMesh].materials[materialList.SelectedIndex].colorR = (byte)materialColorR.Value;
			mshData[currentMesh].materials[materialList.SelectedIndex].colorA = (byte)materialColorA.Value;
			mshData[currentMesh].materials[materialList.SelectedIndex].u5 = (byte)materialU5.Value;
			// Yellow marks the file's tree entry as edited. ShowMeshTree then redraws the node so
			// labels reflect the new values.
			currentNode.BackColor = Color.Yellow;
			mshData[currentMesh].ShowMeshTree(currentNode);
		}

		/// <summary>
		/// Walks up from the selected tree node to its top-level ancestor and stores that root's
		/// index in marked. Root positions match mshData slots, as closeToolStripMenuItem_Click
		/// also relies on.
		/// </summary>
		private void compareTwoToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			TreeNode tn = mshTree.SelectedNode;
			while (tn.Level != 0)
				tn = tn.Parent;
			marked = tn.Index;
		}

		private void compareVsMarkedToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Shows the selected group's stored name bytes as text, using Msh.StrFromByteArray.
		/// </summary>
		private void groupNameList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			groupNameName.Text = Msh.StrFromByteArray(mshData[currentMesh].groups[groupNameList.SelectedIndex].name);
		}

		/// <summary>
		/// Saves the edited group name. The length check counts characters of the text box, not
		/// bytes of the converted array.
		/// </summary>
		private void groupNameUpdate_Click(object sender, System.EventArgs e)
		{
			if (groupNameName.Text.Length > 32)
			{
				// On an over-long name the handler returns before touching the group, so nothing
				// is changed.
				MessageBox.Show("Error: Group name too long, 32 characters max.");
				return;
			}
			mshData[currentMesh].groups[groupNameList.SelectedIndex].name = Msh.StrToByteArray(groupNameName.Text);
			currentNode.BackColor = Color.Yellow;
			mshData[currentMesh].ShowMeshTree(currentNode);
			// The name has already been stored by this point. The warning only reports that
			// neither file-level flag is set; it does not undo the change.
			if ((!mshData[currentMesh].hasNames) && (!mshData[currentMesh].hasNames2))
				MessageBox.Show("Warning: You have entered a name, but neither the hasNames nor the hasNames2 flag are set\nUnless they are set, the names will not be saved");
		}

		/// <summary>
		/// Loads the selected anchor's name and its 4×3 position block into twelve text boxes.
		/// anchorPosRC shows row R, column C.
		/// </summary>
		private void anchorList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			anchorName.Text = Msh.StrFromByteArray(mshData[currentMesh].anchors[anchorList.SelectedIndex].name);
			anchorPos00.Text = (mshData[currentMesh].anchors[anchorList.SelectedIndex].position[0][0]).ToString();
			anchorPos01.Text = (mshData[currentMesh].anchors[anchorList.SelectedIndex].position[0][1]).ToString();
			anchorPos02.Text = (mshData[currentMesh].anchors[anchorList.SelectedIndex].position[0][2]).ToString();
			anchorPos10.Text = (mshData[currentMesh].anchors[anchorList.SelectedIndex].position[1][0]).ToString();
			anchorPos11.Text = (mshData[currentMesh].anchors[anchorList.SelectedIndex].position[1][1]).ToString();
			anchorPos12.Text = (mshData[currentMesh].anchors[anchorList.SelectedIndex].position[1][2]).ToString();
			anchorPos20.Text = (mshData[currentMesh].anchors[anchorList.SelectedIndex].position[2][0]).ToString();
			anchorPos21.Text = (mshData[currentMesh].anchors[anchorList.SelectedIndex].position[2][1]).ToString();
			anchorPos22.Text = (mshData[currentMesh].anchors[anchorList.SelectedIndex].position[2][2]).ToString();
			anchorPos30.Text = (mshData[currentMesh].anchors[anchorList.SelectedIndex].position[3][0]).ToString();
			anchorPos31.Text = (mshData[currentMesh].anchors[anchorList.SelectedIndex].position[3][1]).ToString();
			anchorPos32.Text = (mshData[currentMesh].anchors[anchorList.SelectedIndex].position[3][2]).ToString();
		}

		/// <summary>
		/// Writes the anchor name and all twelve position values back. Each box is parsed with
		/// Safe.ParseSingle in the same row and column order that anchorList_SelectedIndexChanged
		/// displayed.
		/// </summary>
		private void anchorUpdate_Click(object sender, System.EventArgs e)
		{
			// The 32-character limit matches the one for group names. Returning early leaves the
			// anchor untouched.
			if (anchorName.Text.Length > 32)
			{
				MessageBox.Show("Error: Anchor name too long, 32 characters max.");
				return;
			}
			mshData[currentMesh].anchors[anchorList.SelectedIndex].name = Msh.StrToByteArray(anchorName.Text);
			mshData[currentMesh].anchors[anchorList.SelectedIndex].position[0][0] = Safe.ParseSingle(anchorPos00.Text);
			mshData[currentMesh].anchors[anchorList.SelectedIndex].position[0][1] = Safe.ParseSingle(anchorPos01.Text);
			mshData[currentMesh].anchors[anchorList.SelectedIndex].position[0][2] = Safe.ParseSingle(anchorPos02.Text);
			mshData[currentMesh].anchors[anchorList.SelectedIndex].position[1][0] = Safe.ParseSingle(anchorPos10.Text);
			mshData[currentMesh].anchors[anchorList.SelectedIndex].position[1][1] = Safe.ParseSingle(anchorPos11.Text);
			mshData[currentMesh].anchors[anchorList.SelectedIndex].position[1][2] = Safe.ParseSingle(anchorPos12.Text);
			mshData[currentMesh].anchors[anchorList.SelectedIndex].position[2][0] = Safe.ParseSingle(anchorPos20.Text);
			mshData[currentMesh].anchors[anchorList.SelectedIndex].position[2][1] = Safe.ParseSingle(anchorPos21.Text);
			mshData[currentMesh].anchors[anchorList.SelectedIndex].position[2][2] = Safe.ParseSingle(anchorPos22.Text);
			mshData[currentMesh].anchors[anchorList.SelectedIndex].position[3][0] = Safe.ParseSingle(anchorPos30.Text);
			mshData[currentMesh].anchors[anchorList.SelectedIndex].position[3][1] = Safe.ParseSingle(anchorPos31.Text);
			mshData[currentMesh].anchors[anchorList.SelectedIndex].position[3][2] = Safe.ParseSingle(anchorPos32.Text);
			currentNode.BackColor = Color.Yellow;
			mshData[currentMesh].ShowMeshTree(currentNode);
		}

		/// <summary>
		/// Closes the file whose root contains the selected node. It removes the file from mshData
		/// by shifting later entries down one, then removes the root from the tree so root
		/// positions keep matching array slots.
		/// </summary>
		private void closeToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			TreeNode tn = mshTree.SelectedNode;
			// With nothing selected there is no file to close.
			if (tn == null) return;
			while (tn.Level != 0) tn = tn.Parent;
			// For example, with nextMesh 4 and root index 1, slots 2 and 3 move to 1 and 2. The
			// slot at the old last position is left as it was but falls outside the active count.
			for (int i = tn.Index; i < nextMesh - 1; i++)
				mshData[i] = mshData[i + 1];
			nextMesh--;
			// With no files left, the Close menu entry is disabled so it cannot run against an
			// empty array.
			if (nextMesh == 0) closeToolStripMenuItem.Enabled = false;
			mshTree.Nodes.Remove(tn);
		}

		/// <summary>
		/// Shows one vertex of mesh editMesh in group editGroup: its position and its four
		/// bone/strength pairs. vertexVertexID picks the vertex index.
		/// </summary>
		private void vertexVertexID_ValueChanged(object sender, System.EventArgs e)
		{
			int id = (int)vertexVertexID.Value;
			vertexPosX.Text = (mshData[currentMesh].groups[editGroup].meshes[editMesh].verticies[id].position.X).ToString();
			vertexPosY.Text = (mshData[currentMesh].groups[editGroup].meshes[editMesh].verticies[id].position.Y).ToString();
			vertexPosZ.Text = (mshData[currentMesh].groups[editGroup].meshes[editMesh].verticies[id].position.Z).ToString();
			// The stored bone ID is used directly as the list position to select, so the bone
			// lists must hold one entry per bone in bone-index order.
			vertexBone1.SetSelected(mshData[currentMesh].groups[editGroup].meshes[editMesh].weights[id].boneID[0], true);
			vertexBone2.SetSelected(mshData[currentMesh].groups[editGroup].meshes[editMesh].weights[id].boneID[1], true);
			vertexBone3.SetSelected(mshData[currentMesh].groups[editGroup].meshes[editMesh].weights[id].boneID[2], true);
			vertexBone4.SetSelected(mshData[currentMesh].groups[editGroup].meshes[editMesh].weights[id].boneID[3], true);
			vertexStrength1.Text = (mshData[currentMesh].groups[editGroup].meshes[editMesh].weights[id].strength[0]).ToString();
			vertexStrength2.Text = (mshData[currentMesh].groups[editGroup].meshes[editMesh].weights[id].strength[1]).ToString();
			vertexStrength3.Text = (mshData[currentMesh].groups[editGroup].meshes[editMesh].weights[id].strength[2]).ToString();
			vertexStrength4.Text = (mshData[currentMesh].groups[editGroup].meshes[editMesh].weights[id].strength[3]).ToString();
		}

		/// <summary>
		/// Stores the four bone choices and strengths for the current vertex. Only weights are
		/// written; the position boxes are not read back here.
		/// </summary>
		private void vertexUpdate_Click(object sender, System.EventArgs e)
		{
			int id = (int)vertexVertexID.Value;
			// The sum box is refreshed first, so the check below uses the strengths now in the
			// boxes and not a stale total.
			vertexCalcStrengths_Click(sender, e);
			float strengthSum = Safe.ParseSingle(vertexStrengthSum.Text);
			// The tolerance is ±0.000001 around 1. An out-of-range sum only raises a warning, and
			// the values are still saved.
			if (strengthSum > 1.000001 || strengthSum < 0.999999)
				MessageBox.Show("Warning: Your Bone Strengths don't add very closely to 1, you may want to adjust and update again before saving");
			// List positions become bone IDs through a byte cast, which is the reverse of the
			// SetSelected mapping in vertexVertexID_ValueChanged.
			mshData[currentMesh].groups[editGroup].meshes[editMesh].weights[id].boneID[0] = (byte)vertexBone1.SelectedIndex;
			mshData[currentMesh].groups[editGroup].meshes[editMesh].weights[id].boneID[1] = (byte)vertexBone2.SelectedIndex;
			mshData[currentMesh].groups[editGroup].meshes[editMesh].weights[id].boneID[2] = (byte)vertexBone3.SelectedIndex;
			mshData[currentMesh].groups[editGroup].meshes[editMesh].weights[id].boneID[3] = (byte)vertexBone4.SelectedIndex;
			mshData[currentMesh].groups[editGroup].meshes[editMesh].weights[id].strength[0] = Safe.ParseSingle(vertexStrength1.Text);
			mshData[currentMesh].groups[editGroup].meshes[editMesh].weights[id].strength[1] = Safe.ParseSingle(vertexStrength2.Text);
			mshData[currentMesh].groups[editGroup].meshes[editMesh].weights[id].strength[2] = Safe.ParseSingle(vertexStrength3.Text);
			mshData[currentMesh].groups[editGroup].meshes[editMesh].weights[id].strength[3] = Safe.ParseSingle(vertexStrength4.Text);
			currentNode.BackColor = Color.Yellow;
			// Passing the selected node's level and index lets ShowMeshTree rebuild the tree
			// around the node being edited.
			mshData[currentMesh].ShowMeshTree(currentNode, mshTree.SelectedNode.Level, mshTree.SelectedNode.Index);
		}

		/// <summary>
		/// Adds the four strength boxes and shows the total in vertexStrengthSum.
		/// vertexUpdate_Click calls this handler before saving.
		/// </summary>
		private void vertexCalcStrengths_Click(object sender, System.EventArgs e)
		{
			vertexStrengthSum.Text = (Safe.ParseSingle(vertexStrength1.Text) + Safe.ParseSingle(vertexStrength2.Text) + Safe.ParseSingle(vertexStrength3.Text) + Safe.ParseSingle(vertexStrength4.Text)).ToString();
		}

		/// <summary>
		/// Applies the mesh panel to mesh editMesh in group editGroup. It sets the material index
		/// and the hasWeights flag, and when weights are on and meshBoneStrategy is not 0, it
		/// recomputes every vertex's weights. Strategy 1 picks the nearest bone, 2 applies the
		/// panel's four bones and strengths, 3 copies from a donor file, and 4 blends several
		/// nearby bones.
		/// </summary>
		private void meshUpdate_Click(object sender, System.EventArgs e)
		{
			mshData[currentMesh].groups[editGroup].meshes[editMesh].material = (int)meshMaterial.Value;
			// Weights are allocated only when turning them on for a mesh that had none, so
			// existing weights survive an update that leaves the checkbox set.
			if (meshHasWeights.Checked && (!mshData[currentMesh].groups[editGroup].meshes[editMesh].hasWeights))
			{
				// The array is one Weight per vertex, each with four bone IDs and four strengths
				// starting at zero, which the strategies below fill in place.
				mshData[currentMesh].groups[editGroup].meshes[editMesh].weights = new Msh.Weight[mshData[currentMesh].groups[editGroup].meshes[editMesh].vertexCount];
				for (int i = 0; i < mshData[currentMesh].groups[editGroup].meshes[editMesh].vertexCount; i++)
				{
					mshData[currentMesh].groups[editGroup].meshes[editMesh].weights[i].boneID = new byte[4];
					mshData[currentMesh].groups[editGroup].meshes[editMesh].weights[i].strength = new float[4];
					for (int j = 0; j < 4; j++)
					{
						mshData[currentMesh].groups[editGroup].meshes[editMesh].weights[i].boneID[j] = 0;
						mshData[currentMesh].groups[editGroup].meshes[editMesh].weights[i].strength[j] = 0;
					}
				}
			}
			mshData[currentMesh].groups[editGroup].meshes[editMesh].hasWeights = meshHasWeights.Checked;
			if (meshHasWeights.Checked && (meshBoneStrategy.SelectedIndex != 0))
			{
				if (meshBoneStrategy.SelectedIndex == 1)
				{
					// Nearest-bone strategy. Bones are sorted by distance to the vertex, and the
					// closest one gets full strength.
					SortedList sl = new SortedList();
					for (int i = 0; i < mshData[currentMesh].groups[editGroup].meshes[editMesh].vertexCount; i++)
					{
						sl.Clear();
						// The loop starts at j = 1, so bone 0 is never a candidate.
						for (int j = 1; j < mshData[currentMesh].boneCount; j++)
							sl.Add(String.Format("{0:000000.000000} {1}",vectDist(mshData[currentMesh].bones[j].pos,mshData[currentMesh].groups[editGroup].meshes[editMesh].verticies[i].position),j), j);
						// Index 0 of the sorted list is the smallest key, and the value stored
						// with it is the bone index.
						mshData[currentMesh].groups[editGroup].meshes[editMesh].weights[i].boneID[0] = byte.Parse(sl.GetByIndex(0).ToString());
						// Only strengths are reset for slots 1–3, so their bone IDs keep earlier
						// values but carry no weight.
						mshData[currentMesh].groups[editGroup].meshes[editMesh].weights[i].strength[0] = 1;
						mshData[currentMesh].groups[editGroup].meshes[editMesh].weights[i].strength[1] = 0;
						mshData[currentMesh].groups[editGroup].meshes[editMesh].weights[i].strength[2] = 0;
						mshData[currentMesh].groups[editGroup].meshes[editMesh].weights[i].strength[3] = 0;
					}
				}
				else if (meshBoneStrategy.SelectedIndex == 2)
				{ 
					// Every vertex gets the same four bones and strengths taken from the panel.
					// The bone list positions map to bone IDs because
					// meshHasWeights_CheckedChanged fills the lists in bone order.
					for (int i = 0; i < mshData[currentMesh].groups[editGroup].meshes[editMesh].vertexCount; i++)
					{
						mshData[currentMesh].groups[editGroup].meshes[editMesh].weights[i].boneID[0] = (byte)meshBone1.SelectedIndex;
						mshData[currentMesh].groups[editGroup].meshes[editMesh].weights[i].boneID[1] = (byte)meshBone2.SelectedIndex;
						mshData[currentMesh].groups[editGroup].meshes[editMesh].weights[i].boneID[2] = (byte)meshBone3.SelectedIndex;
						mshData[currentMesh].groups[editGroup].meshes[editMesh].weights[i].boneID[3] = (byte)meshBone4.SelectedIndex;
						mshData[currentMesh].groups[editGroup].meshes[editMesh].weights[i].strength[0] = Safe.ParseSingle(meshStrength1.Text);
						mshData[currentMesh].groups[editGroup].meshes[editMesh].weights[i].strength[1] = Safe.ParseSingle(meshStrength2.Text);
						mshData[currentMesh].groups[editGroup].meshes[editMesh].weights[i].strength[2] = Safe.ParseSingle(meshStrength3.Text);
						mshData[currentMesh].groups[editGroup].meshes[editMesh].weights[i].strength[3] = Safe.ParseSingle(meshStrength4.Text);
					}
				}
				else if (meshBoneStrategy.SelectedIndex == 3) {
					// The donor file is loaded once and kept in mshDonor for later updates. It is
					// asked for again only when none is held or its mshFile is empty. Cancelling
					// the dialog, or a load that leaves mshFile empty, ends the handler without
					// changing any weights or refreshing the tree.
					if (mshDonor == null || mshDonor.mshFile == "") {
						if (openFileDialog1.ShowDialog() == DialogResult.OK) {
							mshDonor = new Msh(openFileDialog1.FileName);
							if (mshDonor.mshFile == "") {
								MessageBox.Show("Donor msh file not read properly, unable to apply weights");
								return;
							}
						}
						else
							return;
					}
					int donorGroup = (int)meshDonorGroup.Value;
					int donorMesh = (int)meshDonorMesh.Value;
					for (int i = 0; i < mshData[currentMesh].groups[editGroup].meshes[editMesh].vertexCount; i++) {
						Microsoft.Xna.Framework.Vector3 loc = mshData[currentMesh].groups[editGroup].meshes[editMesh].verticies[i].position;
						// Starting the best distance at 100 makes 100 a cutoff: only donor
						// vertices strictly closer than 100 can be chosen.
						float dist = 100;
						float ndist;
						int point = -1;
						for (int j = 0; j < mshDonor.groups[donorGroup].meshes[donorMesh].vertexCount; j++) {
							ndist = vectDist(loc, mshDonor.groups[donorGroup].meshes[donorMesh].verticies[j].position);
							if (ndist < dist) {
								dist = ndist;
								point = j;
							}
						}
						// When no donor vertex is within range, point stays -1 and this vertex
						// keeps its current weights.
						if (point != -1)
							for (int k = 0; k < 4; k++) {
								mshData[currentMesh].groups[editGroup].meshes[editMesh].weights[i].boneID[k] = mshDonor.groups[donorGroup].meshes[donorMesh].weights[point].boneID[k];
								mshData[currentMesh].groups[editGroup].meshes[editMesh].weights[i].strength[k] = mshDonor.groups[donorGroup].meshes[donorMesh].weights[point].strength[k];
							}
					}
				}
				else if (meshBoneStrategy.SelectedIndex == 4) {
					// Blended strategy. Bones sorted by distance are filtered by name side, and up
					// to four are chosen and weighted by inverse adjusted distance. Only the first
					// meshMaxBones of them receive non-zero strength.
					SortedList sl = new SortedList();
					for (int i = 0; i < mshData[currentMesh].groups[editGroup].meshes[editMesh].vertexCount; i++) {
						sl.Clear();
						for (int j = 1; j < mshData[currentMesh].boneCount; j++)
							sl.Add(String.Format("{0:000000.000000} {1}", vectDist(mshData[currentMesh].bones[j].pos, mshData[currentMesh].groups[editGroup].meshes[editMesh].verticies[i].position), j), j);
						float[] distance = new float[4];
						float totdist = 0;
						// temp holds the nearest bone's distance, parsed back out of the text
						// before the space in its key. The cutoff and drop-off below are measured
						// against it.
						String disttxt = sl.GetKey(0).ToString();
						float temp = float.Parse(disttxt.Substring(0, disttxt.IndexOf(" ")));
						string endsWith;
                        // Unless asymmetric bones are allowed, only bones whose names end with the
                        // same "_l" or "_r" suffix as the nearest bone are used. When the nearest
                        // bone has neither suffix, the empty suffix matches every bone.
                        if (meshAsymBones.Checked)
                            endsWith = "";
                        else {
                            string bone = Msh.StrFromByteArray(mshData[currentMesh].bones[byte.Parse(sl.GetByIndex(0).ToString())].name);
                            if (bone.EndsWith("_l"))
                                endsWith = "_l";
                            else if (bone.EndsWith("_r"))
                                endsWith = "_r";
                            else
                                endsWith = "";
                        }
						int k = 0;
						// Stops after four matching bones or at the end of the list. When fewer
						// than four match, the remaining slots keep their old bone IDs and a
						// distance of 0.
						for (int j = 0; (k < 4) && (j < sl.Count); j++) {
							if (Msh.StrFromByteArray(mshData[currentMesh].bones[byte.Parse(sl.GetByIndex(j).ToString())].name).EndsWith(endsWith)) {
								mshData[currentMesh].groups[editGroup].meshes[editMesh].weights[i].boneID[k] = byte.Parse(sl.GetByIndex(j).ToString());
								disttxt = sl.GetKey(j).ToString();
								distance[k] = float.Parse(disttxt.Substring(0, disttxt.IndexOf(" ")));
								// A bone farther than temp × (1 + meshMaxDistMult) keeps its slot
								// and ID but gets weight 0. For example, with temp 2 and a
								// multiplier of 1, any bone beyond 4 is dropped.
								if (distance[k] > temp*(1+Safe.ParseSingle(meshMaxDistMult.Text))) distance[k]=0;
								else {
									// Distance is pushed out in proportion to how much farther it
									// is than the nearest bone, then inverted. With temp 2, bone
									// distances 2 and 3, and a drop-off of 0.5, the adjusted
									// distances are 2 and 3.5, giving weights 0.5 and about
									// 0.2857.
									distance[k] = distance[k] + (distance[k] - temp) * Safe.ParseSingle(meshDropOffRatio.Text);
									// A zero adjusted distance, such as a vertex sitting on the
									// nearest bone, is given weight 1 instead of dividing by zero.
									if (distance[k] != 0) distance[k] = 1 / distance[k];
									else distance[k] = 1;
									// Only slots below meshMaxBones add to the total, so the
									// strengths written below are normalised over just those
									// slots.
									if (k < meshMaxBones.Value) totdist += distance[k];
								}
								k++;
							}
						}
						// Each kept slot gets its weight divided by the total; in the example
						// above, 0.5/0.7857 ≈ 0.636 and 0.2857/0.7857 ≈ 0.364. Slots at or beyond
						// meshMaxBones are set to 0.
						for (int j = 0; j < 4; j++) {
							if (j < meshMaxBones.Value)
								mshData[currentMesh].groups[editGroup].meshes[editMesh].weights[i].strength[j] = distance[j] / totdist;
							else
								mshData[currentMesh].groups[editGroup].meshes[editMesh].weights[i].strength[j] = 0;
						}
                    }
                }
			}
			// The refresh runs for every strategy and also when weights were only switched on or
			// off, but not when the donor load ends the handler early.
			currentNode.BackColor = Color.Yellow;
			mshData[currentMesh].ShowMeshTree(currentNode, mshTree.SelectedNode.Level, mshTree.SelectedNode.Index);
		}

		/// <summary>
		/// Straight-line distance between two points. For example, (0,0,0) to (3,4,0) gives 5.
		/// </summary>
		private static float vectDist(Microsoft.Xna.Framework.Vector3 v1, Microsoft.Xna.Framework.Vector3 v2) {
			return (float)Math.Sqrt((v1.X - v2.X) * (v1.X - v2.X) + (v1.Y - v2.Y) * (v1.Y - v2.Y) + (v1.Z - v2.Z) * (v1.Z - v2.Z));
		}

		/// <summary>
		/// Enables the weight calculation controls only when the file has bones. When it does, it
		/// fills the four bone lists with "index name" entries in bone order, so a list position
		/// equals a bone ID.
		/// </summary>
		private void meshHasWeights_CheckedChanged(object sender, System.EventArgs e)
		{
			if (meshHasWeights.Checked) {
				// Setting Checked back to false raises this event again, and that second call
				// takes the else branch and disables the calculation group.
				if ((!mshData[currentMesh].hasBones) || (mshData[currentMesh].boneCount == 0)) {
					MessageBox.Show("You need to enable bones to assign weights.", "Error");
					meshHasWeights.Checked = false;
				}
				else {
					meshCalculateWeightsGroup.Enabled = true;
					// The lists are cleared before filling, so toggling the checkbox repeatedly
					// does not add duplicate bone entries.
					meshBone1.Items.Clear();
					meshBone2.Items.Clear();
					meshBone3.Items.Clear();
					meshBone4.Items.Clear();
					for (int i = 0; i < mshData[currentMesh].boneCount; i++) {
						meshBone1.Items.Add(i + " " + Msh.StrFromByteArray(mshData[currentMesh].bones[i].name));
						meshBone2.Items.Add(i + " " + Msh.StrFromByteArray(mshData[currentMesh].bones[i].name));
						meshBone3.Items.Add(i + " " + Msh.StrFromByteArray(mshData[currentMesh].bones[i].name));
						meshBone4.Items.Add(i + " " + Msh.StrFromByteArray(mshData[currentMesh].bones[i].name));
					}
					// Selecting entry 0 gives every list a valid selection, so strategy 2 never
					// casts a selected index of -1.
					meshBone1.SelectedIndex = 0;
					meshBone2.SelectedIndex = 0;
					meshBone3.SelectedIndex = 0;
					meshBone4.SelectedIndex = 0;
				}
			}
			else {
				meshCalculateWeightsGroup.Enabled = false;
			}
		}
	}
}
