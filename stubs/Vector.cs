// Stand-in for the XNA Framework's vector types (Microsoft.Xna.Framework.Vector2 and Vector3), which no package
// serves for net48: only the members MeshManip calls.
using System;

namespace Microsoft.Xna.Framework {
    public struct Vector2 {
        public float X;
        public float Y;
    }

    public struct Vector3 {
        public float X;
        public float Y;
        public float Z;

        public static Vector3 Normalize(Vector3 v) {
            float length = (float)Math.Sqrt(v.X * v.X + v.Y * v.Y + v.Z * v.Z);
            v.X /= length;
            v.Y /= length;
            v.Z /= length;
            return v;
        }
    }
}
