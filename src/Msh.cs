/*
 * Reads, writes, compares and displays one binary mesh file. The constructor walks the file front
 * to back. It starts with a 24-byte header whose counts and flag bits decide which later sections
 * exist. Then come textures, materials, optional basic meshes and rooms, groups of meshes, bones,
 * group names, anchors, a deform group, transforms and submesh names, with ReadBasicMesh and
 * ReadMesh handling the repeated mesh layouts. WriteMsh emits the same sections in the same order
 * from the fields, so the flags and counts must agree with the arrays before writing. The size
 * field is a running byte tally kept by the readers, tFlag is scratch shared by every flag pack
 * and unpack, and ShowMeshTree turns the loaded data into WinForms tree nodes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Microsoft.Xna.Framework;

namespace MeshManip {
    /// <summary>
    /// Every section of one loaded file lives in public fields, so other code can edit them between
    /// the constructor and WriteMsh; the section flags and count fields here, not the array
    /// lengths, decide what WriteMsh emits.
    /// </summary>
    public class Msh {
        //******** Used for all mesh types ***********************
        public struct BasicMesh {
            /// <summary>
            /// Counts are kept beside the arrays and WriteBasicMesh loops by them, so after
            /// replacing an array the matching count must be changed too.
            /// </summary>
            public int vertexCount;
            public int faceCount;
            public Vector3[] verticies;
            public Face16[] faces;
        }
        /// <summary>
        /// On disk: vertex count, face count, vertexCount triples of 32-bit floats, faceCount
        /// triples of 16-bit indices, then two padding bytes when the face count is odd. Example: 4
        /// vertices and 3 faces take 8 + 48 + 18 + 2 = 76 bytes, which is what this adds to size.
        /// </summary>
        private BasicMesh ReadBasicMesh(BinaryReader binReader) {
            BasicMesh mesh = new BasicMesh();
            mesh.vertexCount = binReader.ReadInt32();
            mesh.faceCount = binReader.ReadInt32();
            size += 8;
            mesh.verticies = new Vector3[mesh.vertexCount];
            for (int i = 0; i < mesh.vertexCount; i++) {
                mesh.verticies[i].X = binReader.ReadSingle();
                mesh.verticies[i].Y = binReader.ReadSingle();
                mesh.verticies[i].Z = binReader.ReadSingle();
                size += 12;
            }
            mesh.faces = new Face16[mesh.faceCount];
            for (int i = 0; i < mesh.faceCount; i++) {
                mesh.faces[i].a = binReader.ReadInt16();
                mesh.faces[i].b = binReader.ReadInt16();
                mesh.faces[i].c = binReader.ReadInt16();
                size += 6;
            }
            // An odd face count leaves the index block 2 bytes short of a multiple of 4 (3 faces =
            // 18 bytes), so one Int16 is skipped to keep the next section aligned; WriteBasicMesh
            // writes a zero there to match.
            if ((mesh.faceCount & 1) == 1) {
                binReader.ReadInt16();
                size += 2; //align padding
            }
            return mesh;
        }
        /// <summary>
        /// Builds a newline-separated report; an empty string means both counts and every compared
        /// entry match exactly. Only indices present in both meshes are compared, so with 3 and 5
        /// vertices the report holds the count line plus checks of vertices 0 to 2, and the two
        /// extra vertices are not listed. Floats are compared with exact equality, so tiny rounding
        /// differences are reported.
        /// </summary>
        public static string CmpBasicMesh(BasicMesh a, BasicMesh b) {
            string returnString = "";
            int size = 0;
            if (a.vertexCount != b.vertexCount)
                returnString += "Vertex Count differs: " + a.vertexCount + " vs " + b.vertexCount + "\n";
            if (a.faceCount != b.faceCount)
                returnString += "Face Count differs: " + a.faceCount + " vs " + b.faceCount + "\n";
            
            // The smaller count bounds each loop, so neither mesh is indexed past its own count.
            size = (a.vertexCount < b.vertexCount) ? a.vertexCount : b.vertexCount;
            for (int i = 0; i < size; i++) {
                if (a.verticies[i].X != b.verticies[i].X ||
                    a.verticies[i].Y != b.verticies[i].Y ||
                    a.verticies[i].Z != b.verticies[i].Z)
                    returnString += string.Format("Vertex {0} differs: {1},{2},{3} vs {4},{5},{6}\n",
                            i,
                            a.verticies[i].X, a.verticies[i].Y, a.verticies[i].Z,
                            b.verticies[i].X, b.verticies[i].Y, b.verticies[i].Z);
            }
            size = (a.faceCount < b.faceCount) ? a.faceCount : b.faceCount;
            for (int i = 0; i < size; i++) {
                if (a.faces[i].a != b.faces[i].a ||
                    a.faces[i].b != b.faces[i].b ||
                    a.faces[i].c != b.faces[i].c)
                    returnString += string.Format("Face {0} differs: {1},{2},{3} vs {4},{5},{6}\n",
                            i,
                            a.faces[i].a, a.faces[i].b, a.faces[i].c,
                            b.faces[i].a, b.faces[i].b, b.faces[i].c);
            }
            return returnString;
        }
        //********************************************************
        public struct Bone {
            /// <summary>
            /// Fixed 32-byte name buffer exactly as read; StrFromByteArray turns it into text up to
            /// the first zero byte.
            /// </summary>
            public byte[] name;
            /// <summary>
            /// Stored and shown as read; it is not checked against boneCount here.
            /// </summary>
            public int parent;
            /// <summary>
            /// The four vectors sit on disk as twelve consecutive floats in the order rest, min,
            /// max, pos.
            /// </summary>
            public Vector3 rest;
            public Vector3 min;
            public Vector3 max;
            public Vector3 pos;
        }
        public struct Anchor {
            /// <summary>
            /// 32-byte name buffer read straight from the file.
            /// </summary>
            public byte[] name;
            /// <summary>
            /// Four rows of three floats each, read and written row by row, 48 bytes per anchor.
            /// </summary>
            public float[][] position;
        }
        public struct Last {
            /// <summary>
            /// Read and written as stored; it does not bound or check the reads that follow.
            /// </summary>
            public int size;
            /// <summary>
            /// count1 sizes both the u1 blob (count1 * 4 bytes) and ls1; count2 sizes ls2.
            /// </summary>
            public Int16 count1;
            public Int16 count2;
            /// <summary>
            /// 32 raw bytes taken as is.
            /// </summary>
            public byte[] u0;
            /// <summary>
            /// Left null when count1 is 0; WriteMsh then skips it.
            /// </summary>
            public byte[] u1;
            public LastSub[] ls1;
            public LastSub[] ls2;
        }
        public struct LastSub {
            /// <summary>
            /// Number of 12-byte entries in u1; each entry takes 24 + pc * 12 bytes on disk, e.g.
            /// 24 + 3 * 12 = 60 for pc = 3.
            /// </summary>
            public int pc;
            /// <summary>
            /// 20 raw bytes read right after pc.
            /// </summary>
            public byte[] u0;
            public byte[][] u1;
        }
        public struct Group {
            /// <summary>
            /// Int16 on disk; it sizes meshes, which the reader fills in order right after the
            /// group header.
            /// </summary>
            public Int16 meshCount;
            //The following variables are stored in a single byte
            public bool flagCar; 
            /// <summary>
            /// flagCar and flag1 come from bits 0x02 and 0x01 of the first flag byte; hasU2, flag8,
            /// flag4 and flag1b come from bits 0x10, 0x08, 0x04 and 0x01 of the second. Other bits
            /// of those bytes are not kept and are written back as zero.
            /// </summary>
            public bool flag1;
            public bool hasU2; 
            public bool flag8;
            public bool flag4;
            public bool flag1b;
            /// <summary>
            /// Nine 32-bit ints kept as integers exactly as read.
            /// </summary>
            public int[] matrix;
            /// <summary>
            /// Three 32-bit ints read after the matrix.
            /// </summary>
            public int[] pos;
            /// <summary>
            /// Present on disk only when hasU2 is set.
            /// </summary>
            public int u2;
            public Mesh[] meshes;
            /// <summary>
            /// Filled only when hasNames or hasNames2 is set, after the bones are read; otherwise
            /// it stays null.
            /// </summary>
            public byte[] name;
        }
        public struct Face16 {
            /// <summary>
            /// Indices into the owning mesh's vertex array, stored as signed 16-bit values, six
            /// bytes per face.
            /// </summary>
            public Int16 a;
            public Int16 b;
            public Int16 c;
        };
        public struct Vertex16 {
            /// <summary>
            /// Raw quantized values as stored. WriteMesh writes only these raw fields, so changing
            /// position, normal or uv alone is not saved.
            /// </summary>
            public UInt16 posX;
            public UInt16 posY;
            public UInt16 posZ;
            /// <summary>
            /// Decoded by vertScale from posX..posZ into the mesh's minPos..maxPos box.
            /// </summary>
            public Vector3 position;
            /// <summary>
            /// Each raw normal component maps through (raw - 32767) / 8000 before normalizing, so
            /// raw 32767 means 0.
            /// </summary>
            public UInt16 normX;
            public UInt16 normY;
            public UInt16 normZ;
            /// <summary>
            /// Unit length after Vector3.Normalize in ReadMesh.
            /// </summary>
            public Vector3 normal;
            public UInt16 uvX;
            public UInt16 uvY;
            /// <summary>
            /// Decoded from uvX and uvY into the mesh's min_uv..max_uv range.
            /// </summary>
            public Vector2 uv;
        };
        public struct Weight {
            /// <summary>
            /// On disk the four strengths come first as floats, then the four bone IDs as bytes, 20
            /// bytes per vertex.
            /// </summary>
            public byte[] boneID; //always 4 elements
            public float[] strength; //always 4 elements
        };
        public struct Mesh {
            /// <summary>
            /// Index into materials; not range-checked when read or written.
            /// </summary>
            public int material;
            public int faceCount;
            public int vertexCount;
            //The 'tFlag's are here because they are stored 4 in a single byte
            //Flags for msh read/write performance
            public bool flag128; //only 1 mesh in char.msh, don't know what it's used for
            public bool hasU2; //4 extra bytes after groupID
            public bool hasU1; //4 extra bytes after GroupFlag
            public bool grouped; //if true, 4 extra bytes after flags (GroupID)
            public bool flag2; //don't know
            public bool hasWeights; //if true, Vertex16 + weights are stored. Else only Vertex16
            /// <summary>
            /// flag8b, flag4b, flag2b and hasLightmap come from the second flag byte. Bits 0x08 and
            /// 0x04 of the first byte and the high half of the second are not read, and they are
            /// written back as zero.
            /// </summary>
            public bool flag8b;
            public bool flag4b;
            public bool flag2b;
            public bool hasLightmap; //if true, there is an extra: Vertex16[vCount] lightmap; after Vertex16[vCount] vertecies; in the struct
            //Remember to call ReadMesh(binReader) to read these in!!! 
            public Int16 u0; //always 100
            public int groupID; //For mesh's part of a group, the Group Number
            public int u1; //Only found after U1 flag when in a group. always FFFF (-1)
            public int u2; //Only found after U2 flag when in a group. Known values: -1, 100 etc.
            /// <summary>
            /// minPos and maxPos bound the quantized positions, so raw 0 decodes to min and 65535
            /// decodes to max on each axis.
            /// </summary>
            public Vector3 minPos;
            public Vector3 maxPos;
            public Vector2 min_uv; //smallest uv (probably min x and y)
            public Vector2 max_uv; //biggest u & v
            /// <summary>
            /// Always 16 bytes on disk, and WriteMesh writes the array as is, so it must stay 16
            /// long.
            /// </summary>
            public byte[] u4; //very rarely used, mostly 0x00's. seems to be an index. havent found any data
            /// <summary>
            /// Sizes switches; each switch is a pair of Int32, 8 bytes.
            /// </summary>
            public int switchCount; //when printed, its always "0 0 0 0 0 0" (3 pairs of 0)
            public Face16[] faces;
            public Vertex16[] verticies;

            /// <summary>
            /// Two Int16 per vertex, present only when hasLightmap is set and null otherwise.
            /// </summary>
            public Int16[][] lightmap; //ld.lightmap[ID][0] - ld = VertexData
            public Weight[] weights; //if hasWeights, this contains weights on a per-vertex basis.
            /// <summary>
            /// switchCount pairs of Int32 read after the weights.
            /// </summary>
            public Int32[][] switches;
        };
        public struct Material {
            /// <summary>
            /// The four texture slots are byte indices into textureNames; ShowMeshTree shows a name
            /// only when the index is below imageCount.
            /// </summary>
            public byte diffuse;
            public byte environment;
            public byte lightmap;
            public byte specular;
            //remainder are flags
            public bool alphaNotCombined;
            /// <summary>
            /// alphaNotCombined, textureForShadow and visibleBothSides are bits 0x04, 0x02 and 0x01
            /// of one flag byte.
            /// </summary>
            public bool textureForShadow;
            public bool visibleBothSides;
            /// <summary>
            /// continuousU through specialAlpha each take a whole byte of which only bit 0 is read.
            /// They are written back as 0 or 1, so any other bits in those bytes are dropped.
            /// </summary>
            public bool continuousU;
            public bool continuousV;
            public bool alpha;
            public bool unkAlphaMode;
            public bool hasClear;
            public bool waterMode;
            public bool waterMode2;
            public bool specialAlpha;
            /// <summary>
            /// Kept as a full byte, unlike the flags around it.
            /// </summary>
            public byte flatMapAlpha;
            /// <summary>
            /// isTranslucent through hide are the eight bits 0x80 down to 0x01 of a single flag
            /// byte.
            /// </summary>
            public bool isTranslucent;
            public bool depthCue;
            public bool unknownDrawMode;
            public bool noShadowUnder;
            public bool noLightmap;
            public bool hasUVMap;
            public bool unknownClipMode;
            public bool hide;

            //next 4 bytes are a color
            public byte u4a; //Value doesnt look used (maybe a color) - read but not authentic
            public byte colorB; //strength of blue? - read but not authentic
            public byte colorG; //strength of green? - read but not authentic
            public byte colorR; //strength of red? - read but not authentic
            public byte colorA; //???
            
            //The next 4 bytes are moving textures
            public byte scrollLeft; //mainly on anyway
            public byte scrollUp; //some areas incl. dc square
            public byte rotate; //these 4 appear to be mainly 0's or 1's
            public byte u5; //should be clear
        };
        public struct Room {
            /// <summary>
            /// 32-byte name that comes right before the room's basic mesh in the file.
            /// </summary>
            public byte[] name;
            public BasicMesh roomMesh;
        };
        //Later realized it was a transform
        public struct Transform {
            public int unknown0;   /* 0 most of the time, 1 on Hygira, Mergatroid & 2 on Alegkna */
            /// <summary>
            /// These byte arrays are read and written without interpretation, 66 bytes per
            /// transform counting unknown0.
            /// </summary>
            public byte[] matrix;   /* 36 bytes. absolute rotation matrix? */
            public byte[] pos;   /* 13 bytes not sure about this but stores values of the 1st rows of a 3x3 rot.matrix and a pos vec3 */
            public byte[] unknown1;   /* 13 bytes. a this seems to have been centered on 0's axis That would be forced if the others that are not 0 are right, since rotations don't seem to have a translation component */
        };

        /// <summary>
        /// Last backslash-separated segment of the path, used in messages.
        /// </summary>
        public string basefile;
        /// <summary>
        /// Set to the path once the file opens, and cleared to empty on the bad-magic path and on
        /// both exception paths.
        /// </summary>
        public string mshFile;

        public int magic; //10
        /// <summary>
        /// The three counts here size the texture, material and group arrays.
        /// </summary>
        public int imageCount; //number of title bytes
        public int materialCount;
        public int groupCount;
        /// <summary>
        /// The single-byte header flags are true only when the byte is exactly 1; any other value
        /// reads as false and is written back as 0.
        /// </summary>
        public bool hasBones;
        public bool hasNames; //its set when read from a msh, group names are written if this or hasNames2 is true
        /// <summary>
        /// A byte, so at most 255 anchors.
        /// </summary>
        public byte anchorCount; //number of 3 vectors after arrays
        public bool hasBinding;
        public byte pad1; // possibly unused (unc hair)
        //Next 2 bytes are a flag for optional variables:
        public bool hasDeformGroup;
        public bool texturedMod;
        public bool autoAnimated;
        public bool hideHair;
        public bool hideHead;
        public bool hasFoundation;
        public bool hasLand;
        /// <summary>
        /// hasSubmesh through hasFloor use all eight bits of the second flag byte; hasTransform,
        /// hasSubmesh and hasRooms also add a count field after the header.
        /// </summary>
        public bool hasSubmesh;
        public bool hasRooms;
        /// <summary>
        /// Kept and written back, but no section is read for it here.
        /// </summary>
        public bool hasBlueprint;
        public bool hasMesh2;
        public bool hasWall;
        public bool hasMesh1;
        public bool hasTransform;
        public bool hasFloor;
        public bool hasNames2; //if true, group names are in the file

        /// <summary>
        /// Read only when hasTransform is set; otherwise it stays 0.
        /// </summary>
        public int transformCount;
        public int submeshCount;
        public int roomCount;
        /// <summary>
        /// Each entry is a 32-byte zero-padded buffer; StrToByteArray builds entries in the same
        /// shape.
        /// </summary>
        public byte[][] textureNames; //Obvious what this is 

        public Material[] materials; //Not obvious as to what each number refers to, the one I have labled diffuse tends to be the right one

        /// <summary>
        /// Each basic mesh below is filled only when its flag is set; otherwise it is left as a
        /// default struct with null arrays.
        /// </summary>
        public BasicMesh binding;
        public BasicMesh floor;
        public BasicMesh wall;
        public BasicMesh land; //external land structures (roads mainly)
        public BasicMesh mesh1;
        public BasicMesh foundation;
        public BasicMesh mesh2; //Not highly important
        public Room[] rooms;
        public Group[] groups;

        //Bones if(hasBones)
        public int u0;   /* usually 0 in char.msh, 6 everywhere else*/
        /// <summary>
        /// Sizes bones; read right after u0.
        /// </summary>
        public int boneCount;
        public Bone[] bones;
        //Anchors
        public Anchor[] anchors;
        //DeformGroup if(hasDeformGroup)
        public Last deformGroup;
        public Transform[] transforms; //if hasTransform
        /// <summary>
        /// Each one is read as a fixed 32-byte buffer.
        /// </summary>
        public byte[][] submeshNames; //null-terminated strings if hasSubmesh

        //The fields below are not related to the structure of the mesh file, but are used by the program to keep track of things
        public int size;  //Internal tracking
        /// <summary>
        /// Scratch byte shared by every flag unpack and pack; it is reset or overwritten before
        /// each use, so no value carries from one section to the next.
        /// </summary>
        private byte tFlag; // temporary variable used to store flags from file
        private ASCIIEncoding enc = new ASCIIEncoding();

        /// <summary>
        /// Parses the file in one pass, in the fixed order that WriteMsh mirrors. Errors are shown
        /// in message boxes rather than thrown, so the caller always gets an object, possibly only
        /// partly filled. mshFile is emptied on the bad-magic path and on both catch paths.
        /// </summary>
        public Msh(string filePath) {
            BinaryReader binReader = null;
            try {
                binReader = new BinaryReader(File.OpenRead(filePath));
                mshFile = filePath;
                // Splits on backslash and keeps the last part, e.g. "models\x.msh" yields "x.msh";
                // a path without backslashes is kept whole.
                char[] meshSplitter = { '\\' };
                string[] parts = filePath.Split(meshSplitter);
                basefile = "";
                foreach (string part in parts) //just the file name
                    basefile = part;
#region header_read
                magic = binReader.ReadInt32();
                // A first Int32 other than 10 stops the read right after the message; the reported
                // offset is the start of that Int32.
                if (magic != 10) {
                    MessageBox.Show("Error: (" + basefile + ")  does not appear to be a vaild .msh file\n" +
                                    "At: " + (binReader.BaseStream.Position-4));
                    mshFile = "";
                    binReader.Close();
                    return;
                }
                imageCount = binReader.ReadInt32();
                materialCount = binReader.ReadInt32();
                groupCount = binReader.ReadInt32();
                
                hasBones = (binReader.ReadByte() == 1);
                hasNames = (binReader.ReadByte() == 1);
                anchorCount = binReader.ReadByte();
                hasBinding = (binReader.ReadByte() == 1);
                pad1 = binReader.ReadByte();

                tFlag = binReader.ReadByte();
                hasDeformGroup = (tFlag & 0x80) == 0x80;
                texturedMod = (tFlag & 0x40) == 0x40;
                autoAnimated = (tFlag & 0x20) == 0x20;
                hideHair = (tFlag & 0x10) == 0x10;
                hideHead = (tFlag & 0x08) == 0x08;
                hasFoundation = (tFlag & 0x04) == 0x04;
                hasLand = (tFlag & 0x02) == 0x02;

                tFlag = binReader.ReadByte();
                hasSubmesh = (tFlag & 0x80) == 0x80;
                hasRooms = (tFlag & 0x40) == 0x40;
                hasBlueprint = (tFlag & 0x20) == 0x20;
                hasMesh2 = (tFlag & 0x10) == 0x10;
                hasWall = (tFlag & 0x08) == 0x08;
                hasMesh1 = (tFlag & 0x04) == 0x04;
                hasTransform = (tFlag & 0x02) == 0x02;
                hasFloor = (tFlag & 0x01) == 0x01;
                hasNames2 = (binReader.ReadByte() == 1);

                // 24 covers the header just read: four Int32s (16 bytes), five single bytes, two
                // flag bytes and the hasNames2 byte (8 bytes). Each optional count adds 4 and must
                // be read in the order transform, submesh, rooms.
                size = 24;
                if (hasTransform) {
                    transformCount = binReader.ReadInt32();
                    size += 4;
                }
                if (hasSubmesh) {
                    submeshCount = binReader.ReadInt32();
                    size += 4;
                }
                if (hasRooms) {
                    roomCount = binReader.ReadInt32();
                    size += 4;
                }
#endregion
#region texture_read
                // Each texture name is a fixed 32-byte slot, so the block is imageCount * 32
                // bytes.
                textureNames = new byte[imageCount][];
                for (int i = 0; i < imageCount; i++) {
                    textureNames[i] = binReader.ReadBytes(32);
                    size += 32;
                }
#endregion
#region material_read
                materials = new Material[materialCount];
                // Each material is exactly 24 bytes: 4 texture indices, 1 flag byte, 8 single-flag
                // bytes, flatMapAlpha, 1 flag byte, then 9 colour and scroll bytes.
                for (int i = 0; i < materialCount; i++) {
                    //u1
                    materials[i].diffuse = binReader.ReadByte();
                    materials[i].environment = binReader.ReadByte();
                    materials[i].lightmap = binReader.ReadByte();
                    materials[i].specular = binReader.ReadByte();
                    //u2
                    tFlag = binReader.ReadByte();
                    materials[i].alphaNotCombined = (tFlag & 0x04) == 0x04;
                    materials[i].textureForShadow = (tFlag & 0x02) == 0x02;
                    materials[i].visibleBothSides = (tFlag & 0x01) == 0x01;
                    //unknown1
                    materials[i].continuousU = (binReader.ReadByte() & 0x01) == 0x01;
                    materials[i].continuousV = (binReader.ReadByte() & 0x01) == 0x01;
                    materials[i].alpha = (binReader.ReadByte() & 0x01) == 0x01;
                    materials[i].unkAlphaMode = (binReader.ReadByte() & 0x01) == 0x01;
                    materials[i].hasClear = (binReader.ReadByte() & 0x01) == 0x01;
                    materials[i].waterMode = (binReader.ReadByte() & 0x01) == 0x01;
                    materials[i].waterMode2 = (binReader.ReadByte() & 0x01) == 0x01;
                    materials[i].specialAlpha = (binReader.ReadByte() & 0x01) == 0x01;
                    materials[i].flatMapAlpha = binReader.ReadByte();
                    //u7
                    tFlag = binReader.ReadByte();
                    materials[i].isTranslucent = (tFlag & 0x80) == 0x80;
                    materials[i].depthCue = (tFlag & 0x40) == 0x40;
                    materials[i].unknownDrawMode = (tFlag & 0x20) == 0x20;
                    materials[i].noShadowUnder = (tFlag & 0x10) == 0x10;
                    materials[i].noLightmap = (tFlag & 0x08) == 0x08;
                    materials[i].hasUVMap = (tFlag & 0x04) == 0x04;
                    materials[i].unknownClipMode = (tFlag & 0x02) == 0x02;
                    materials[i].hide = (tFlag & 0x01) == 0x01;
                    //unknown2
                    materials[i].u4a = binReader.ReadByte();
                    materials[i].colorB = binReader.ReadByte();
                    materials[i].colorG = binReader.ReadByte();
                    materials[i].colorR = binReader.ReadByte();
                    materials[i].colorA = binReader.ReadByte();
                    materials[i].scrollLeft = binReader.ReadByte();
                    materials[i].scrollUp = binReader.ReadByte();

                    materials[i].rotate = binReader.ReadByte(); //(Not all found!)
                    materials[i].u5 = binReader.ReadByte();
                    size += 24;
                }
#endregion
#region binding_floor_wall_mesh_read
                // The optional basic meshes must be read in this exact order: binding, floor,
                // wall, land, mesh1, foundation, mesh2. That order differs from the order of their
                // flag bits, and WriteMsh uses the same order.
                if (hasBinding) {
                    binding = ReadBasicMesh(binReader);
                }
                if (hasFloor) {
                    floor = ReadBasicMesh(binReader);
                }
                if (hasWall) {
                    wall = ReadBasicMesh(binReader);
                }
                if (hasLand) {
                    land = ReadBasicMesh(binReader);
                }
                if (hasMesh1) {
                    mesh1 = ReadBasicMesh(binReader);
                }
                if (hasFoundation) {
                    foundation = ReadBasicMesh(binReader);
                }
                if (hasMesh2) {
                    mesh2 = ReadBasicMesh(binReader);
                }
                // Each room is a 32-byte name followed directly by a basic mesh.
                if (hasRooms) {
                    rooms = new Room[roomCount];
                    for (int i = 0; i < roomCount; i++) {
                        rooms[i].name = binReader.ReadBytes(32);
                        size += 32;
                        rooms[i].roomMesh = ReadBasicMesh(binReader);
                    }
                }
                #endregion
#region group_read
                groups = new Group[groupCount];
                // Each group header is 52 bytes: an Int16 mesh count, two flag bytes, nine Int32
                // matrix entries and three Int32 positions, plus 4 when hasU2 is set. Its meshes
                // follow immediately.
                for (int i = 0; i < groupCount; i++) {
                    groups[i].meshCount = binReader.ReadInt16();
                    //Divide up style packed variables 
                    tFlag = binReader.ReadByte();
                    groups[i].flagCar = (tFlag & 0x02) == 0x02;
                    groups[i].flag1 = (tFlag & 0x01) == 0x01;
                    tFlag = binReader.ReadByte();
                    groups[i].hasU2 = (tFlag & 0x10) == 0x10;
                    groups[i].flag8 = (tFlag & 0x08) == 0x08;
                    groups[i].flag4 = (tFlag & 0x04) == 0x04;
                    groups[i].flag1b = (tFlag & 0x01) == 0x01;

                    groups[i].matrix = new int[9];
                    for (int j = 0; j < 9; j++)
                        groups[i].matrix[j] = binReader.ReadInt32();

                    groups[i].pos = new int[3];
                    for (int j = 0; j < 3; j++)
                        groups[i].pos[j] = binReader.ReadInt32();
                    size += 52;

                    if (groups[i].hasU2) {
                        groups[i].u2 = binReader.ReadInt32();
                        size += 4;
                    }
                    //Mesh Data of group read together to loop only once
                    groups[i].meshes = new Mesh[groups[i].meshCount];
                    // ReadMesh relies on hasBones already holding the header value, since that
                    // decides whether weights are read.
                    for (Int16 j = 0; j < groups[i].meshCount; j++) {
                        groups[i].meshes[j] = ReadMesh(binReader);
                    }
                }
                #endregion               
#region bone_read
                // If ReadMesh cleared hasBones after a short weight block, this whole section is
                // skipped. The end-of-stream check handles files flagged with bones that stop
                // right after the groups: the constructor then returns with no bones, group names,
                // anchors or later sections loaded.
                if (hasBones) {
                    if (binReader.BaseStream.Position == binReader.BaseStream.Length) {
                        boneCount = 0;
                        MessageBox.Show("Error: msh (" + basefile + ") 'hasbones', but end of file reached where bones should be", "msh read error");
                        binReader.Close();
                        return;
                    }
                    u0 = binReader.ReadInt32();
                    boneCount = binReader.ReadInt32();
                    size += 8;

                    bones = new Bone[boneCount];
                    // Each bone is 84 bytes: a 32-byte name, an Int32 parent, then twelve floats.
                    for (int i = 0; i < boneCount; i++) {
                        bones[i].name = binReader.ReadBytes(32);
                        bones[i].parent = binReader.ReadInt32();
                        bones[i].rest.X = binReader.ReadSingle();
                        bones[i].rest.Y = binReader.ReadSingle();
                        bones[i].rest.Z = binReader.ReadSingle();
                        bones[i].min.X = binReader.ReadSingle();
                        bones[i].min.Y = binReader.ReadSingle();
                        bones[i].min.Z = binReader.ReadSingle();
                        bones[i].max.X = binReader.ReadSingle();
                        bones[i].max.Y = binReader.ReadSingle();
                        bones[i].max.Z = binReader.ReadSingle();
                        bones[i].pos.X = binReader.ReadSingle();
                        bones[i].pos.Y = binReader.ReadSingle();
                        bones[i].pos.Z = binReader.ReadSingle();
                        size += 84;
                    }
                }
#endregion
#region group_names_read
                // Group names come after the bones and are present only when either names flag is
                // set; they attach to the groups already read, by index.
                if (hasNames || hasNames2) {
                    for (int i = 0; i < groupCount; i++) {
                        groups[i].name = binReader.ReadBytes(32);
                        size += 32;
                    }
                }
#endregion
#region anchors_read
                // Each anchor is a 32-byte name plus four rows of three floats, 80 bytes in all.
                if (anchorCount > 0) {
                    anchors = new Anchor[anchorCount];
                    for (int i = 0; i < anchorCount; i++) {
                        anchors[i].name = binReader.ReadBytes(32);
                        size += 32;
                        anchors[i].position = new float[4][];
                        for (int j = 0; j < 4; j++) {
                            anchors[i].position[j] = new float[3];
                            anchors[i].position[j][0] = binReader.ReadSingle();
                            anchors[i].position[j][1] = binReader.ReadSingle();
                            anchors[i].position[j][2] = binReader.ReadSingle();
                        }
                        size += 48;
                    }
                }
#endregion
#region deformgroup_read
                // A fixed 40-byte head, then count1 * 4 raw bytes, then count1 entries for ls1 and
                // count2 entries for ls2. Example: count1 = 2, count2 = 1 with pc values 3, 0 and
                // 1 gives 40 + 8 + 60 + 24 + 36 = 168 bytes.
                if (hasDeformGroup) {
                    deformGroup.size = binReader.ReadInt32();
                    deformGroup.count1 = binReader.ReadInt16();
                    deformGroup.count2 = binReader.ReadInt16();
                    deformGroup.u0 = binReader.ReadBytes(32);
                    size += 40;
                    // When count1 is 0, u1 stays null, which matches the writer: it writes u1 only
                    // when count1 is above 0.
                    if (deformGroup.count1 > 0) {
                        deformGroup.u1 = binReader.ReadBytes(deformGroup.count1 * 4);
                    }
                    size += deformGroup.count1 * 4;
                    deformGroup.ls1 = new LastSub[deformGroup.count1];
                    for (Int16 i = 0; i < deformGroup.count1; i++) {
                        // Each entry is an Int32 pc, 20 raw bytes, then pc blocks of 12 bytes; ls2
                        // entries below use the same layout.
                        deformGroup.ls1[i].pc = binReader.ReadInt32();
                        deformGroup.ls1[i].u0 = binReader.ReadBytes(20);
                        deformGroup.ls1[i].u1 = new byte[deformGroup.ls1[i].pc][];
                        for (int j = 0; j < deformGroup.ls1[i].pc; j++) {
                            deformGroup.ls1[i].u1[j] = binReader.ReadBytes(12);
                        }
                        size += 24 + (deformGroup.ls1[i].pc * 12);
                    }
                    deformGroup.ls2 = new LastSub[deformGroup.count2];
                    for (Int16 i = 0; i < deformGroup.count2; i++) {
                        deformGroup.ls2[i].pc = binReader.ReadInt32();
                        deformGroup.ls2[i].u0 = binReader.ReadBytes(20);
                        deformGroup.ls2[i].u1 = new byte[deformGroup.ls2[i].pc][];
                        for (int j = 0; j < deformGroup.ls2[i].pc; j++) {
                            deformGroup.ls2[i].u1[j] = binReader.ReadBytes(12);
                        }
                        size += 24 + (deformGroup.ls2[i].pc * 12);
                    }
                }
#endregion
#region transformBasicMesh_read
                if (hasTransform) {
                    transforms = new Transform[transformCount];
                    // Each transform is 66 bytes: an Int32, then 36, 13 and 13 raw bytes.
                    for (int i = 0; i < transformCount; i++) {
                        transforms[i].unknown0 = binReader.ReadInt32();
                        transforms[i].matrix = binReader.ReadBytes(36);
                        transforms[i].pos = binReader.ReadBytes(13);
                        transforms[i].unknown1 = binReader.ReadBytes(13);
                        size += (36 + 13 + 13 + 4);
                    }
                }
#endregion
#region submesh_read
                if (hasSubmesh) {
                    submeshNames = new byte[submeshCount][];
                    for (int i = 0; i < submeshCount; i++) {
                        // Each submesh name is a fixed 32-byte slot.
                        submeshNames[i] = binReader.ReadBytes(32);
                        size += 32;
                    }
                }
#endregion

                // Leftover bytes raise a warning only when they are not exactly 32 per group. With
                // 5 groups, 160 trailing bytes pass silently, while 12 would be reported.
                if (binReader.BaseStream.Position != binReader.BaseStream.Length) //Check end of file = end of data (Generally bad sign)
                    if ((binReader.BaseStream.Length - binReader.BaseStream.Position) != (32 * groupCount)) //Check if difference is only the padding in group names variable
                        MessageBox.Show("Warning, unknown data left in the file (" + basefile + ") (" +
                        (binReader.BaseStream.Length - binReader.BaseStream.Position) + " bytes)\n" +
                        "Please report this error and the file being read to ToolKeeper via a PM at http://www.modforum.example/");
                binReader.Close();
            }
            catch (IOException e) {
                MessageBox.Show("Error: End of File (" + basefile + ") reached before expected data could be read.\n" + e.ToString() +
                                "\nPlease report this error and the file being read to ToolKeeper via a PM at http://www.modforum.example/", "msh read error");
                mshFile = "";
                if (binReader != null) binReader.Close();
            }
            catch (Exception e) {
                // Any other failure, such as allocating an array from a negative count, is shown
                // with its full text.
                MessageBox.Show("Error: " + e.ToString() + "\n" +
                    "Please report this error and the file being read (" + basefile + ") to ToolKeeper via a PM at http://www.modforum.example/");
                mshFile = "";
                if (binReader != null) binReader.Close();
            }
        }

        //Scale val (0-65535) into the range min..max
        private float vertScale(float min, float max, UInt16 val) {
            // Dividing by 65535 maps raw 0 to min and 65535 to max. Example: min -1, max 3, val
            // 32768 gives a scale of about 0.500008 and a result of about 1.00003.
            float divisor = Convert.ToSingle(UInt16.MaxValue);
            float scale = val / divisor;
            return min + ((max - min) * scale);
        }
        /// <summary>
        /// Reads one group mesh: a 16-byte fixed head, optional Int32s chosen by flags, a 60-byte
        /// bounds block, faces with alignment padding, 16-byte quantized vertices, then optional
        /// lightmap pairs, optional weights and the switch pairs. Each step adds its byte count to
        /// size, and each vertex keeps both its stored raw values and the decoded floats.
        /// </summary>
        private Mesh ReadMesh(BinaryReader binReader) {
            Mesh mesh = new Mesh();
            mesh.material = binReader.ReadInt32();
            mesh.faceCount = binReader.ReadInt32();
            mesh.vertexCount = binReader.ReadInt32();

            tFlag = binReader.ReadByte();
            mesh.flag128 = (tFlag & 0x80) == 0x80;
            mesh.hasU2 = (tFlag & 0x40) == 0x40;
            mesh.hasU1 = (tFlag & 0x20) == 0x20;
            mesh.grouped = (tFlag & 0x10) == 0x10;
            mesh.flag2 = (tFlag & 0x02) == 0x02;
            mesh.hasWeights = (tFlag & 0x01) == 0x01;
            tFlag = binReader.ReadByte();
            mesh.flag8b = (tFlag & 0x08) == 0x08;
            mesh.flag4b = (tFlag & 0x04) == 0x04;
            mesh.flag2b = (tFlag & 0x02) == 0x02;
            mesh.hasLightmap = (tFlag & 0x01) == 0x01;
            mesh.u0 = binReader.ReadInt16();
#region optional variables
            // 16 = material, face count and vertex count (12) + two flag bytes + the Int16 u0.
            size += 16;
            //the following variables appear in the same order that they are listed in the Flags DWORD
            if (mesh.grouped) {
                mesh.groupID = binReader.ReadInt32();
                size += 4;
            }
            if (mesh.hasU1) {
                mesh.u1 = binReader.ReadInt32();
                size += 4;
            }
            if (mesh.hasU2) {
                mesh.u2 = binReader.ReadInt32();
                size += 4;
            }
#endregion
#region vertex read
            mesh.minPos.X = binReader.ReadSingle();
            mesh.minPos.Y = binReader.ReadSingle();
            mesh.minPos.Z = binReader.ReadSingle();
            mesh.maxPos.X = binReader.ReadSingle();
            mesh.maxPos.Y = binReader.ReadSingle();
            mesh.maxPos.Z = binReader.ReadSingle();
            mesh.min_uv.X = binReader.ReadSingle();
            mesh.min_uv.Y = binReader.ReadSingle();
            mesh.max_uv.X = binReader.ReadSingle();
            mesh.max_uv.Y = binReader.ReadSingle();
            mesh.u4 = binReader.ReadBytes(16);
            
            mesh.switchCount = binReader.ReadInt32();

            // 60 = ten bounds floats (40) + 16 bytes of u4 + the Int32 switch count.
            size += 60;
            mesh.faces = new Face16[mesh.faceCount];
            for (int k = 0; k < mesh.faceCount; k++) {
                mesh.faces[k].a = binReader.ReadInt16();
                mesh.faces[k].b = binReader.ReadInt16();
                mesh.faces[k].c = binReader.ReadInt16();
                size += 6;
            }

            // Same 4-byte alignment rule as in ReadBasicMesh: an odd face count is followed by one
            // unused Int16.
            if ((mesh.faceCount & 1) == 1) {
                binReader.ReadInt16();
                size += 2; //align padding
            }
            // Faces come before vertices in the file but index into them; the indices are not
            // checked against vertexCount here.
            mesh.verticies = new Vertex16[mesh.vertexCount];
            for (int k = 0; k < mesh.vertexCount; k++) {
                mesh.verticies[k].posX = binReader.ReadUInt16();
                mesh.verticies[k].position.X = vertScale(mesh.minPos.X, mesh.maxPos.X, mesh.verticies[k].posX);
                mesh.verticies[k].posY = binReader.ReadUInt16();
                mesh.verticies[k].position.Y = vertScale(mesh.minPos.Y, mesh.maxPos.Y, mesh.verticies[k].posY);
                mesh.verticies[k].posZ = binReader.ReadUInt16();
                mesh.verticies[k].position.Z = vertScale(mesh.minPos.Z, mesh.maxPos.Z, mesh.verticies[k].posZ);

                mesh.verticies[k].normX = binReader.ReadUInt16();
                // Example: raw 40767 gives (40767 - 32767) / 8000 = 1.0; with the other two
                // components at raw 32767 (0.0), the normalized result is (1, 0, 0).
                mesh.verticies[k].normal.X = (((float)mesh.verticies[k].normX - 32767) / 8000);
                mesh.verticies[k].normY = binReader.ReadUInt16();
                mesh.verticies[k].normal.Y = (((float)mesh.verticies[k].normY - 32767) / 8000);
                mesh.verticies[k].normZ = binReader.ReadUInt16();
                mesh.verticies[k].normal.Z = (((float)mesh.verticies[k].normZ - 32767) / 8000);
                mesh.verticies[k].normal = Vector3.Normalize(mesh.verticies[k].normal);
                
                mesh.verticies[k].uvX = binReader.ReadUInt16();
                mesh.verticies[k].uv.X = vertScale(mesh.min_uv.X, mesh.max_uv.X, mesh.verticies[k].uvX);
                mesh.verticies[k].uvY = binReader.ReadUInt16();
                mesh.verticies[k].uv.Y = vertScale(mesh.min_uv.Y, mesh.max_uv.Y, mesh.verticies[k].uvY);

                // 16 = eight UInt16 values per vertex: three position, three normal, two uv.
                size += 16;
            }
#endregion
#region lightmap_read
            if (mesh.hasLightmap) {
                mesh.lightmap = new Int16[mesh.vertexCount][];
                for (int k = 0; k < mesh.vertexCount; k++) {
                    mesh.lightmap[k] = new Int16[2];
                    mesh.lightmap[k][0] = binReader.ReadInt16();
                    mesh.lightmap[k][1] = binReader.ReadInt16();
                    size += 4;
                }
            }
#endregion
#region weight_read
            // Weights are read only when the object also has bones. A mesh flagged for weights in
            // a file without bones is marked as having none, so WriteMesh will not write weights
            // for it.
            if (mesh.hasWeights && hasBones) {
                // The weights need vertexCount * 20 bytes still in the stream, e.g. 2000 bytes for
                // 100 vertices. If they are not there, they are skipped and hasBones is cleared
                // for the whole object, so later meshes read no weights and the bone section is
                // not read.
                if (binReader.BaseStream.Position + mesh.vertexCount * 20 > binReader.BaseStream.Length) {
                    MessageBox.Show("Error: Mesh (" + basefile + ") marked as having weights without enough data in file for them.\n" +
                                    "Probably Blender export issue - Weights & Bones disabled");
                    mesh.hasWeights = false;
                    hasBones = false;
                }
                else {
                    mesh.weights = new Weight[mesh.vertexCount];
                    for (int k = 0; k < mesh.vertexCount; k++) {
                        mesh.weights[k].strength = new float[4];
                        for (int l = 0; l < 4; l++) {
                            mesh.weights[k].strength[l] = binReader.ReadSingle();
                        }
                        mesh.weights[k].boneID = new byte[4];
                        for (int l = 0; l < 4; l++) {
                            mesh.weights[k].boneID[l] = binReader.ReadByte();
                        }
                        size += 20;
                    }
                }
            }
            else {
                mesh.hasWeights = false;
            }
#endregion
#region switch_read
            // A switch count of 0 still yields an empty, non-null array; each switch is two
            // Int32s.
            mesh.switches = new Int32[mesh.switchCount][];
            for (int k = 0; k < mesh.switchCount; k++) { //currently always returns 0
                mesh.switches[k] = new Int32[2];
                mesh.switches[k][0] = binReader.ReadInt32();
                mesh.switches[k][1] = binReader.ReadInt32();
                size += 8;
            }
#endregion
            return mesh;
        }
        public static string CmpMesh(Mesh a, Mesh b) {
            string returnString = "";

            return returnString;
        }
        /// <summary>
        /// Returns the UTF-8 text before the first zero byte; a null buffer, or one whose first
        /// byte is zero, gives an empty string. Example: the bytes of "abc" followed by 29 zeros
        /// give "abc".
        /// </summary>
        public static string StrFromByteArray(byte[] bytes) {
            if (bytes == null || bytes[0] == 0x0)
                return "";
            Encoding enc = Encoding.UTF8;
            string str = enc.GetString(bytes); 
            if (str.IndexOf('\0') != -1) //Previously checked != 0 for 'not found' 
                return str.Substring(0, str.IndexOf('\0'));
             return str;
        }
        /// <summary>
        /// Produces the fixed 32-byte, zero-padded buffer the file stores names in. Characters
        /// outside ASCII become '?'. Text longer than 32 bytes makes CopyTo throw, and exactly 32
        /// leaves no terminating zero, so StrFromByteArray then returns all 32 characters.
        /// </summary>
        public static byte[] StrToByteArray(string str) {
            ASCIIEncoding enc = new ASCIIEncoding();
            byte[] b = new byte[32];
            enc.GetBytes(str).CopyTo(b, 0);
            return b;
        }
        /// <summary>
        /// Mirror of ReadBasicMesh. It loops by the stored counts, so each count must not exceed
        /// its array's length, and it writes a zero Int16 pad after an odd face count.
        /// </summary>
        private void WriteBasicMesh(BasicMesh mesh, BinaryWriter bw) {
            bw.Write(mesh.vertexCount);
            bw.Write(mesh.faceCount);
            for (int i = 0; i < mesh.vertexCount; i++) {
                bw.Write(mesh.verticies[i].X);
                bw.Write(mesh.verticies[i].Y);
                bw.Write(mesh.verticies[i].Z);
            }
            for (int i = 0; i < mesh.faceCount; i++) {
                bw.Write(mesh.faces[i].a);
                bw.Write(mesh.faces[i].b);
                bw.Write(mesh.faces[i].c);
            }
            if ((mesh.faceCount & 1) == 1)
                bw.Write((Int16)0);
        }
        /// <summary>
        /// Writes one mesh in the order ReadMesh reads it. Flag bits are rebuilt from the bools,
        /// and the optional fields, lightmap, weights and switches are written only when their
        /// flags and counts call for them. Each flag must therefore agree with its data:
        /// hasLightmap needs lightmap, hasWeights needs weights, and switchCount needs that many
        /// switches.
        /// </summary>
        private void WriteMesh(Mesh mesh, BinaryWriter bw) {
            //u0
            bw.Write(mesh.material);
            bw.Write(mesh.faceCount);
            bw.Write(mesh.vertexCount);

            // tFlag starts from 0 so that no bit from an earlier pack carries over; each bool then
            // adds its bit or nothing.
            tFlag = 0;
            //flags saved as either 'on' or 0, or anding wont work
            tFlag |= (byte)(mesh.flag128 ? 0x80 : 0);
            tFlag |= (byte)(mesh.hasU2 ? 0x40 : 0);
            tFlag |= (byte)(mesh.hasU1 ? 0x20 : 0);
            tFlag |= (byte)(mesh.grouped ? 0x10 : 0);
            tFlag |= (byte)(mesh.flag2     ? 0x02 : 0);
            tFlag |= (byte)(mesh.hasWeights ? 0x01 : 0);
            bw.Write(tFlag);
            tFlag = 0;
            tFlag |= (byte)(mesh.flag8b ? 0x08 : 0);
            tFlag |= (byte)(mesh.flag4b ? 0x04 : 0);
            tFlag |= (byte)(mesh.flag2b ? 0x02 : 0);
            tFlag |= (byte)(mesh.hasLightmap ? 0x01 : 0);
            bw.Write(tFlag);
            bw.Write(mesh.u0);
            //Optional variables here
            if (mesh.grouped)
                bw.Write(mesh.groupID);
            if (mesh.hasU1)
                bw.Write(mesh.u1);
            if (mesh.hasU2)
                bw.Write(mesh.u2);
            //
            bw.Write(mesh.minPos.X);
            bw.Write(mesh.minPos.Y);
            bw.Write(mesh.minPos.Z);
            bw.Write(mesh.maxPos.X);
            bw.Write(mesh.maxPos.Y);
            bw.Write(mesh.maxPos.Z);
            bw.Write(mesh.min_uv.X);
            bw.Write(mesh.min_uv.Y);
            bw.Write(mesh.max_uv.X);
            bw.Write(mesh.max_uv.Y);
            bw.Write(mesh.u4);
            bw.Write(mesh.switchCount);

            for (int i = 0; i < mesh.faceCount; i++) {
                bw.Write(mesh.faces[i].a);
                bw.Write(mesh.faces[i].b);
                bw.Write(mesh.faces[i].c);
            }
            if ((mesh.faceCount & 1) == 1)
                bw.Write((Int16)0);
            // Only the raw quantized fields are written; the decoded position, normal and uv
            // values are not used here.
            for (int i = 0; i < mesh.vertexCount; i++) {
                bw.Write(mesh.verticies[i].posX);
                bw.Write(mesh.verticies[i].posY);
                bw.Write(mesh.verticies[i].posZ);
                bw.Write(mesh.verticies[i].normX);
                bw.Write(mesh.verticies[i].normY);
                bw.Write(mesh.verticies[i].normZ);
                bw.Write(mesh.verticies[i].uvX);
                bw.Write(mesh.verticies[i].uvY);
            }
            if (mesh.hasLightmap)
                for (int i = 0; i < mesh.vertexCount; i++) {
                    bw.Write(mesh.lightmap[i][0]);
                    bw.Write(mesh.lightmap[i][1]);
                }
            if (mesh.hasWeights)
                for (int i = 0; i < mesh.vertexCount; i++) {
                    for (int j = 0; j < 4; j++)
                        bw.Write(mesh.weights[i].strength[j]);
                    for (int j = 0; j < 4; j++)
                        bw.Write(mesh.weights[i].boneID[j]);
                }
            for (int i = 0; i < mesh.switchCount; i++) {
                bw.Write(mesh.switches[i][0]);
                bw.Write(mesh.switches[i][1]);
            }
        }
        /// <summary>
        /// Writes every section in the constructor's read order from the current fields. Counts are
        /// not recomputed from array lengths, so after editing arrays the count fields and section
        /// flags must be updated first. Any exception is logged to the console and rethrown, which
        /// leaves the stream partly written; the caller owns the writer and must close it.
        /// </summary>
        public void WriteMsh(BinaryWriter bw) {
            try {
                bw.Write(magic);
                bw.Write(imageCount);
                bw.Write(materialCount);
                bw.Write(groupCount);

                if (hasBones)
                    bw.Write((byte)1);
                else
                    bw.Write((byte)0);
                if (hasNames)
                    bw.Write((byte)1);
                else
                    bw.Write((byte)0);
                bw.Write(anchorCount);
                if (hasBinding)
                    bw.Write((byte)1);
                else
                    bw.Write((byte)0);
                // Written back unchanged so the header stays 24 bytes.
                bw.Write(pad1);

                // First flag byte; bit 0x01 is always written as 0, since no field maps to it.
                tFlag = 0;
                tFlag |= (byte)(hasDeformGroup  ? 0x80 : 0);
                tFlag |= (byte)(texturedMod ? 0x40 : 0);
                tFlag |= (byte)(autoAnimated ? 0x20 : 0);
                tFlag |= (byte)(hideHair ? 0x10 : 0);
                tFlag |= (byte)(hideHead ? 0x08 : 0);
                tFlag |= (byte)(hasFoundation ? 0x04 : 0);
                tFlag |= (byte)(hasLand ? 0x02 : 0);
                bw.Write(tFlag);

                tFlag = 0;
                tFlag |= (byte)(hasSubmesh ? 0x80 : 0);
                tFlag |= (byte)(hasRooms ? 0x40 : 0);
                tFlag |= (byte)(hasBlueprint ? 0x20 : 0);
                tFlag |= (byte)(hasMesh2 ? 0x10 : 0);
                tFlag |= (byte)(hasWall ? 0x08 : 0);
                tFlag |= (byte)(hasMesh1 ? 0x04 : 0);
                tFlag |= (byte)(hasTransform ? 0x02 : 0);
                tFlag |= (byte)(hasFloor ? 0x01 : 0);
                bw.Write(tFlag);

                if (hasNames2)
                    bw.Write((byte)1);
                else
                    bw.Write((byte)0);

                // Counts go in the order the reader expects them: transform, submesh, rooms.
                if (hasTransform) 
                    bw.Write(transformCount);
                if (hasSubmesh)
                    bw.Write(submeshCount);
                if (hasRooms)
                    bw.Write(roomCount);
                //textures
                for (int i = 0; i < imageCount; i++)
                    bw.Write(textureNames[i]);
                //mats
                for (int i = 0; i < materialCount; i++) {
                    //u1
                    bw.Write(materials[i].diffuse);
                    bw.Write(materials[i].environment);
                    bw.Write(materials[i].lightmap);
                    bw.Write(materials[i].specular);
                    //u2
                    tFlag = 0;
                    tFlag |= (byte)(materials[i].alphaNotCombined ? 0x04 : 0);
                    tFlag |= (byte)(materials[i].textureForShadow ? 0x02 : 0);
                    tFlag |= (byte)(materials[i].visibleBothSides ? 0x01 : 0);
                    bw.Write(tFlag);
                    //unknown1
                    if (materials[i].continuousU)
                        bw.Write((byte)1);
                    else
                        bw.Write((byte)0);
                    // Like the byte above, each single-flag byte is written as 0 or 1, which
                    // matches the reader testing only bit 0.
                    if (materials[i].continuousV)
                        bw.Write((byte)1);
                    else
                        bw.Write((byte)0);
                    if (materials[i].alpha)
                        bw.Write((byte)1);
                    else
                        bw.Write((byte)0);
                    if (materials[i].unkAlphaMode)
                        bw.Write((byte)1);
                    else
                        bw.Write((byte)0);
                    if (materials[i].hasClear)
                        bw.Write((byte)1);
                    else
                        bw.Write((byte)0);
                    if (materials[i].waterMode)
                        bw.Write((byte)1);
                    else
                        bw.Write((byte)0);
                    if (materials[i].waterMode2)
                        bw.Write((byte)1);
                    else
                        bw.Write((byte)0);
                    if (materials[i].specialAlpha)
                        bw.Write((byte)1);
                    else
                        bw.Write((byte)0);
                    //flateMAPalpha
                    bw.Write(materials[i].flatMapAlpha);
                    //u7
                    tFlag = 0;
                    tFlag |= (byte)(materials[i].isTranslucent ? 0x80 : 0);
                    tFlag |= (byte)(materials[i].depthCue ? 0x40 : 0);
                    tFlag |= (byte)(materials[i].unknownDrawMode ? 0x20 : 0);
                    tFlag |= (byte)(materials[i].noShadowUnder ? 0x10 : 0);
                    tFlag |= (byte)(materials[i].noLightmap ? 0x08 : 0);
                    tFlag |= (byte)(materials[i].hasUVMap ? 0x04 : 0);
                    tFlag |= (byte)(materials[i].unknownClipMode ? 0x02 : 0);
                    tFlag |= (byte)(materials[i].hide ? 0x01 : 0);
                    bw.Write(tFlag);
                    //unknown2
                    bw.Write(materials[i].u4a);
                    bw.Write(materials[i].colorB);
                    bw.Write(materials[i].colorG);
                    bw.Write(materials[i].colorR);
                    bw.Write(materials[i].colorA);
                    bw.Write(materials[i].scrollLeft);
                    bw.Write(materials[i].scrollUp);
                    bw.Write(materials[i].rotate);
                    bw.Write(materials[i].u5);
                }
                //floor,wall,binding
                if (hasBinding) {
                    // Same fixed order as the constructor reads them; changing it here alone would
                    // misalign every following section.
                    WriteBasicMesh(binding, bw);
                }
                if (hasFloor) {
                    WriteBasicMesh(floor, bw);
                }
                if (hasWall) {
                    WriteBasicMesh(wall, bw);
                }
                if (hasLand) {
                    WriteBasicMesh(land, bw);
                }
                if (hasMesh1) {
                    WriteBasicMesh(mesh1, bw);
                }
                if (hasFoundation) {
                    WriteBasicMesh(foundation, bw);
                }
                if (hasMesh2) {
                    WriteBasicMesh(mesh2, bw);
                }
                if (hasRooms) {
                    for (int i = 0; i < roomCount; i++) {
                        // The room name is written raw, so it must be 32 bytes long to keep the
                        // layout.
                        bw.Write(rooms[i].name);
                        WriteBasicMesh(rooms[i].roomMesh, bw);
                    }
                }
                //groups/mesh
                for (int i = 0; i < groupCount; i++) {
                    // Group header: 52 bytes, plus u2 when hasU2 is set, then its meshes;
                    // meshCount must not exceed the length of the meshes array.
                    bw.Write(groups[i].meshCount);
                    tFlag = 0;
                    tFlag |= (byte)(groups[i].flagCar ? 0x02 : 0);
                    tFlag |= (byte)(groups[i].flag1 ? 0x01 : 0);
                    bw.Write(tFlag);
                    tFlag = 0;
                    tFlag |= (byte)(groups[i].hasU2 ? 0x10 : 0);
                    tFlag |= (byte)(groups[i].flag8 ? 0x08 : 0);
                    tFlag |= (byte)(groups[i].flag4 ? 0x04 : 0);
                    tFlag |= (byte)(groups[i].flag1b ? 0x01 : 0);
                    bw.Write(tFlag);

                    for (int j = 0; j < 9; j++)
                        bw.Write(groups[i].matrix[j]);
                    for (int j = 0; j < 3; j++)
                        bw.Write(groups[i].pos[j]);
                    if (groups[i].hasU2) {
                        bw.Write(groups[i].u2);
                    }
                    for (Int16 j = 0; j < groups[i].meshCount; j++) {
                        this.WriteMesh(groups[i].meshes[j], bw);
                    }
                }
                //bones
                if (hasBones) {
					// u0 and boneCount come before the bones, as the reader expects; bones must
					// hold at least boneCount entries.
					bw.Write(u0);
                    bw.Write(boneCount);
                    for (int i = 0; i < boneCount; i++) {
                        bw.Write(bones[i].name);
                        bw.Write(bones[i].parent);
                        bw.Write(bones[i].rest.X);
                        bw.Write(bones[i].rest.Y);
                        bw.Write(bones[i].rest.Z);
                        bw.Write(bones[i].min.X);
                        bw.Write(bones[i].min.Y);
                        bw.Write(bones[i].min.Z);
                        bw.Write(bones[i].max.X);
                        bw.Write(bones[i].max.Y);
                        bw.Write(bones[i].max.Z);
                        bw.Write(bones[i].pos.X);
                        bw.Write(bones[i].pos.Y);
                        bw.Write(bones[i].pos.Z);
                    }
                }
                //tag names
                if (hasNames || hasNames2) {
                    for (int i = 0; i < groupCount; i++) {
                        // A group without a name gets 32 zero bytes, so the name block stays
                        // groupCount * 32 bytes even when some names are missing.
                        if (groups[i].name == null)
                            bw.Write(new byte[32]);
                        else
                            bw.Write(groups[i].name);
                    }
                }
                //anchors
                if (anchorCount > 0) {
                    for (int i = 0; i < anchorCount; i++) {
                        bw.Write(anchors[i].name);
                        for (int j = 0; j < 4; j++) {
                            for (int k = 0; k < 3; k++) {
                                bw.Write(anchors[i].position[j][k]);
                            }
                        }
                    }
                }
                //deform group
                if (hasDeformGroup) {
                    // deformGroup.size is written as stored; it is not recomputed from the
                    // sub-entries.
                    bw.Write(deformGroup.size);
                    bw.Write(deformGroup.count1);
                    bw.Write(deformGroup.count2);
                    bw.Write(deformGroup.u0);
                    // u1 is written only when count1 is above 0, matching the reader, which leaves
                    // it null otherwise.
                    if (deformGroup.count1 > 0)
                        bw.Write(deformGroup.u1);
                    for (int i = 0; i < deformGroup.count1; i++) {
                        bw.Write(deformGroup.ls1[i].pc);
                        bw.Write(deformGroup.ls1[i].u0);
                        for (int j = 0; j < deformGroup.ls1[i].pc; j++) {
                            bw.Write(deformGroup.ls1[i].u1[j]);
                        }
                    }
                    for (int i = 0; i < deformGroup.count2; i++) {
                        bw.Write(deformGroup.ls2[i].pc);
                        bw.Write(deformGroup.ls2[i].u0);
                        for (int j = 0; j < deformGroup.ls2[i].pc; j++) {
                            bw.Write(deformGroup.ls2[i].u1[j]);
                        }
                    }
                }
                if (hasTransform) {
                    for (int i = 0; i < transformCount; i++) {
                        // Each transform goes out as its Int32 followed by its three raw byte
                        // arrays, which must stay 36, 13 and 13 bytes long.
                        bw.Write(transforms[i].unknown0);
                        bw.Write(transforms[i].matrix);
                        bw.Write(transforms[i].pos);
                        bw.Write(transforms[i].unknown1);
                    }
                }
                if (hasSubmesh) {
                    for (int i = 0; i < submeshCount; i++) {
                        // Each submesh name is written raw and must stay 32 bytes long.
                        bw.Write(submeshNames[i]);
                    }
                }
            }
            catch (Exception e) {
                //We must of had an IO error trying to write to disk. 
                Console.WriteLine("Error writing to disk. Original error: " + e.Message);
                Console.WriteLine("Stack Trace: " + e.StackTrace);
                // A bare throw rethrows the same exception with its original stack trace, so the
                // caller decides how to report it.
                throw;
            }
        }
        /// <summary>
        /// Adds a child node with the given header under n, tagged with the caller's two level
        /// numbers, plus vertex and face count rows. It returns the node so callers such as the
        /// room listing can retag it.
        /// </summary>
        public TreeNode ShowBasicMesh(BasicMesh mesh, string header, int lv1, int lv2, TreeNode n) {
            TreeNode o = n.Nodes.Add(header);
            o.Tag = new MyTreeTag(lv1, lv2, false, true, "BasicMesh");
            o.Nodes.Add("Vertex Count: " + mesh.vertexCount);
            o.Nodes.Add("Face Count: " + mesh.faceCount);
            return o;
        }

        /// <summary>
        /// Builds the tree with level and index 0 as the row to select.
        /// </summary>
        public void ShowMeshTree(TreeNode tv) {
            this.ShowMeshTree(tv, 0, 0);
        }

        /// <summary>
        /// Rebuilds the children of tv from the loaded fields. Each section root and row gets a
        /// MyTreeTag whose first number identifies the section (1 images, 2 materials, 3 to 9 the
        /// basic meshes, 10 rooms, 11 groups, 12 bones, 13 anchors, 15 transforms, 16 submesh
        /// names) and whose second is the depth inside it. curLevel and curIndex pick a row to
        /// bring into view after the rebuild.
        /// </summary>
        public void ShowMeshTree(TreeNode tv, Int32 curLevel, Int32 curIndex) {
            try {
                string t;

                // Clearing first makes repeated calls on the same node rebuild the tree instead of
                // appending a second copy.
                tv.Nodes.Clear();
                tv.Tag = new MyTreeTag(0, 0, true, false, "");
                tv.ForeColor = Color.Blue;
                TreeNode rt = tv.Nodes.Add("Images (" + imageCount + ")");
                rt.Tag = new MyTreeTag(1, 0, true, false, "");
                rt.ForeColor = Color.Blue;

                for (int i = 0; i < imageCount; i++) {
                    rt.Nodes.Add(Msh.StrFromByteArray(textureNames[i])).Tag =
                        new MyTreeTag(1, 1, true, true, "byte[32]");
                }

                rt = tv.Nodes.Add("Materials (" + materialCount + ")");
                rt.Tag = new MyTreeTag(2, 0, true, false, "");
                rt.ForeColor = Color.Blue;
                TreeNode selNode = null;
                for (int i = 0; i < materialCount; i++) {
                    TreeNode rt2 = rt.Nodes.Add("Material " + i);
                    rt2.Tag = new MyTreeTag(2, 1, true, true, "Material");
                    rt2.ForeColor = Color.Blue;
                    // A node matches when both its Index among siblings and its tree Level equal
                    // the requested values; when several match, the last one found is kept.
                    if (rt2.Index == curIndex && rt2.Level == curLevel)
                        selNode = rt2;
                    // Texture indices are raw bytes from the file and may point past the texture
                    // list, so a name is shown only for an index below imageCount.
                    if (materials[i].diffuse < imageCount)
                        t = Msh.StrFromByteArray(textureNames[materials[i].diffuse]);
                    else
                        t = "";
                    rt2.Nodes.Add("Diffuse (main) texture: " + materials[i].diffuse + " " + t);
                    if (materials[i].environment < imageCount)
                        t = Msh.StrFromByteArray(textureNames[materials[i].environment]);
                    else
                        t = "";
                    rt2.Nodes.Add("Environment texture: " + materials[i].environment + " " + t);
                    if (materials[i].lightmap < imageCount)
                        t = Msh.StrFromByteArray(textureNames[materials[i].lightmap]);
                    else
                        t = "";
                    rt2.Nodes.Add("Lightmap texture: " + materials[i].lightmap + " " + t);
                    if (materials[i].specular < imageCount)
                        t = Msh.StrFromByteArray(textureNames[materials[i].specular]);
                    else
                        t = "";
                    rt2.Nodes.Add("Specular texture: " + materials[i].specular + " " + t);

                    rt2.Nodes.Add("Alpha Enabled: " + materials[i].alpha);
                    rt2.Nodes.Add("Moving Textures - Scroll Left: " + materials[i].scrollLeft);
                    rt2.Nodes.Add("Moving Textures - Scroll Up: " + materials[i].scrollUp);
                    rt2.Nodes.Add("Moving Textures - Rotate: " + materials[i].rotate);
                }

                if (hasBinding) {
                    ShowBasicMesh(binding, "Binding", 3, 0, tv);
                }
                if (hasFloor) {
                    ShowBasicMesh(floor, "Floor", 4, 0, tv);
                }
                if (hasWall) {
                    ShowBasicMesh(wall, "Wall", 5, 0, tv);
                }
                if (hasLand) {
                    ShowBasicMesh(land, "Land", 6, 0, tv);
                }
                if (hasMesh1) {
                    ShowBasicMesh(mesh1, "Mesh1", 7, 0, tv);
                }
                if (hasFoundation) {
                    ShowBasicMesh(foundation, "Foundation", 8, 0, tv);
                }
                if (hasMesh2) {
                    ShowBasicMesh(mesh2, "Mesh2", 9, 0, tv);
                }
                if (hasRooms) {
                    rt = tv.Nodes.Add("Rooms (" + roomCount + ")");
                    rt.Tag = new MyTreeTag(10, 0, false, false, "");
                    for (int i = 0; i < roomCount; i++) {
                        // ShowBasicMesh tags the node as a BasicMesh; the tag is replaced here so
                        // room rows are marked as rooms.
                        TreeNode rt2 = ShowBasicMesh(rooms[i].roomMesh, "Room:" + Msh.StrFromByteArray(rooms[i].name), 10, 1, rt);
                        rt2.Tag = new MyTreeTag(10, 1, false, true, "Room");
                    }
                }
                rt = tv.Nodes.Add("Groups (" + groupCount + ")");
                rt.Tag = new MyTreeTag(11, 0, true, false, "");
                rt.ForeColor = Color.Blue;
                for (int i = 0; i < groupCount; i++) {
                    // groups[i].name is null when the file has no names, and StrFromByteArray then
                    // returns an empty string.
                    TreeNode rt2 = rt.Nodes.Add("Group " + i + " " + Msh.StrFromByteArray(groups[i].name));
                    rt2.Tag = new MyTreeTag(11, 1, false, true, "Group");
                    // A match on the group row, its meshes row, a mesh row or a weighted
                    // vertex-count row records the group row as selNode.
                    if (rt2.Index == curIndex && rt2.Level == curLevel)
                        selNode = rt2;

                    TreeNode rt3 = rt2.Nodes.Add("Meshes (" + groups[i].meshCount + ")");
                    rt3.Tag = new MyTreeTag(11, 2, false, true, "");
                    if (rt3.Index == curIndex && rt3.Level == curLevel)
                        selNode = rt2;

                    for (int j = 0; j < groups[i].meshCount; j++) {
                        TreeNode rt4 = rt3.Nodes.Add("Mesh " + j);
                        rt4.Tag = new MyTreeTag(11, 3, true, true, "Mesh");
                        rt4.ForeColor = Color.Blue;
                        if (rt4.Index == curIndex && rt4.Level == curLevel)
                            selNode = rt2;

                        rt4.Nodes.Add("Material ID: " + groups[i].meshes[j].material);
                        rt4.Nodes.Add(String.Format("MinPos=> x: {0} y: {1} z: {2}",
                                      groups[i].meshes[j].minPos.X,
                                      groups[i].meshes[j].minPos.Y,
                                      groups[i].meshes[j].minPos.Z));
                        rt4.Nodes.Add(String.Format("MaxPos=> x: {0} y: {1} z: {2}",
                                      groups[i].meshes[j].maxPos.X,
                                      groups[i].meshes[j].maxPos.Y,
                                      groups[i].meshes[j].maxPos.Z));
                        rt4.Nodes.Add("Face Count: " + groups[i].meshes[j].faceCount);
                        TreeNode rt5 = rt4.Nodes.Add("Vertex Count: " + groups[i].meshes[j].vertexCount);
                        // Only meshes whose weights were loaded get a tagged, blue vertex-count
                        // row.
                        if (groups[i].meshes[j].hasWeights) {
                            rt5.Tag = new MyTreeTag(11, 4, true, false, "");
                            rt5.ForeColor = Color.Blue;
                            if (rt5.Index == curIndex && rt5.Level == curLevel)
                                selNode = rt2;
                        }
                    }
                }
                if (hasBones) {
                    // u0 is appended to the header in hexadecimal.
                    rt = tv.Nodes.Add("Bones (" + boneCount + ") " + String.Format("{0:X}", u0));
                    rt.Tag = new MyTreeTag(12, 0, true, true, "Bone[]");
                    for (int i = 0; i < boneCount; i++) {
                        TreeNode rt2 = rt.Nodes.Add(String.Format("Bone {0} [{1}] parent: {2}",
                                                                    i, Msh.StrFromByteArray(bones[i].name), bones[i].parent));
                        rt2.Tag = new MyTreeTag(12, 1, true, true, "Bone");
                        rt2.Nodes.Add(String.Format("Rest=> x: {0} y: {1} z: {2}",
                                                                    bones[i].rest.X,
                                                                    bones[i].rest.Y,
                                                                    bones[i].rest.Z));
                        rt2.Nodes.Add(String.Format("Min=> x: {0} y: {1} z: {2}",
                                                                    bones[i].min.X,
                                                                    bones[i].min.Y,
                                                                    bones[i].min.Z));
                        rt2.Nodes.Add(String.Format("Max=> x: {0} y: {1} z: {2}",
                                                bones[i].max.X,
                                                bones[i].max.Y,
                                                bones[i].max.Z));
                        rt2.Nodes.Add(String.Format("Pos=> x: {0} y: {1} z: {2}",
                                            bones[i].pos.X,
                                            bones[i].pos.Y,
                                            bones[i].pos.Z));
                    }
                }

                if (anchorCount > 0) {
                    rt = tv.Nodes.Add("Anchors (" + anchorCount + ")");
                    rt.Tag = new MyTreeTag(13, 0, true, false, "");
                    rt.ForeColor = Color.Blue;
                    for (int i = 0; i < anchorCount; i++) {
                        TreeNode rt2 = rt.Nodes.Add("Anchor " + i + " - " + Msh.StrFromByteArray(anchors[i].name));
                        rt2.Tag = new MyTreeTag(13, 1, true, true, "Anchor");
                        for (int j = 0; j < 4; j++) {
                            // One row per position, with its three floats separated by semicolons.
                            rt2.Nodes.Add("    " +
                                          anchors[i].position[j][0] + "; " +
                                          anchors[i].position[j][1] + "; " +
                                          anchors[i].position[j][2]);
                        }
                    }
                }

                if (hasTransform) {
                    rt = tv.Nodes.Add("Transforms (" + transformCount + ")");
                    // Transforms and submesh names get one tagged row per entry, with no detail
                    // rows.
                    rt.Tag = new MyTreeTag(15, 0, true, false, "");
                    for (int i = 0; i < transformCount; i++) {
                        TreeNode rt2 = rt.Nodes.Add("Transform " + i);
                        rt2.Tag = new MyTreeTag(15, 1, true, true, "Transform");
                    }
                }

                if (hasSubmesh) {
                    rt = tv.Nodes.Add("Submesh Names (" + submeshCount + ")");
                    rt.Tag = new MyTreeTag(16, 0, true, false, "");
                    for (int i = 0; i < submeshCount; i++) {
                        TreeNode rt2 = rt.Nodes.Add("Submesh " + Msh.StrFromByteArray(submeshNames[i]));
                        rt2.Tag = new MyTreeTag(16, 1, true, true, "byte[32]");
                    }
                }

                // EnsureVisible expands the parent nodes and scrolls so the chosen row shows; with
                // no match, nothing is scrolled.
                if (selNode != null)
                    selNode.EnsureVisible();
            }
            catch (Exception e) {
                // Any failure while building leaves the nodes added so far in place and is
                // reported in a message box.
                Console.WriteLine("Stack Trace: " + e.StackTrace);
                MessageBox.Show("Error: Could not read file (" + basefile + ") from disk. Original error: " + e.Message);
            }
        }
    }
}
