using UnityEngine;

namespace Planet.Tools.Map
{
    /// <summary>
    /// Axis-aligned box in map (engine) units, used for block collision boxes and entity bodies.
    /// The methods that return a box (Expand, AddCoord, GetOffsetBoundingBox) return a new one and
    /// leave this box unchanged; only SetBounds changes it.
    /// </summary>
    public class AABB
    {
        private static readonly BoxPool SharedPool = new BoxPool();

        public float MinX;
        public float MinY;
        public float MinZ;
        public float MaxX;
        public float MaxY;
        public float MaxZ;

        protected AABB(float minX, float minY, float minZ, float maxX, float maxY, float maxZ)
        {
            SetBounds(minX, minY, minZ, maxX, maxY, maxZ);
        }

        /// <summary>
        /// The source of boxes for collision queries.
        /// </summary>
        public static BoxPool AABBPool
        {
            get { return SharedPool; }
        }

        public static AABB NewBoundingBox(float minX, float minY, float minZ, float maxX, float maxY, float maxZ)
        {
            return new AABB(minX, minY, minZ, maxX, maxY, maxZ);
        }

        public Vector3 Min
        {
            get { return new Vector3(MinX, MinY, MinZ); }
        }

        public Vector3 Max
        {
            get { return new Vector3(MaxX, MaxY, MaxZ); }
        }

        public Vector3 Center
        {
            get { return new Vector3((MinX + MaxX) * 0.5f, (MinY + MaxY) * 0.5f, (MinZ + MaxZ) * 0.5f); }
        }

        public Vector3 Size
        {
            get { return new Vector3(MaxX - MinX, MaxY - MinY, MaxZ - MinZ); }
        }

        public AABB SetBounds(float minX, float minY, float minZ, float maxX, float maxY, float maxZ)
        {
            MinX = minX;
            MinY = minY;
            MinZ = minZ;
            MaxX = maxX;
            MaxY = maxY;
            MaxZ = maxZ;
            return this;
        }

        /// <summary>
        /// A box stretched along the vector: a negative component moves that minimum, a positive one
        /// that maximum, so the result covers this box swept by the vector.
        /// </summary>
        public AABB AddCoord(float x, float y, float z)
        {
            float minX = MinX, minY = MinY, minZ = MinZ, maxX = MaxX, maxY = MaxY, maxZ = MaxZ;
            if (x < 0f) minX += x; else maxX += x;
            if (y < 0f) minY += y; else maxY += y;
            if (z < 0f) minZ += z; else maxZ += z;
            return new AABB(minX, minY, minZ, maxX, maxY, maxZ);
        }

        /// <summary>
        /// A box grown by the amounts on both sides of each axis.
        /// </summary>
        public AABB Expand(float x, float y, float z)
        {
            return new AABB(MinX - x, MinY - y, MinZ - z, MaxX + x, MaxY + y, MaxZ + z);
        }

        /// <summary>
        /// A box moved by the offset.
        /// </summary>
        public AABB GetOffsetBoundingBox(float x, float y, float z)
        {
            return new AABB(MinX + x, MinY + y, MinZ + z, MaxX + x, MaxY + y, MaxZ + z);
        }

        /// <summary>
        /// True when the boxes overlap with a volume; boxes that only touch do not intersect.
        /// </summary>
        public bool IntersectWith(AABB other)
        {
            return other.MaxX > MinX && other.MinX < MaxX
                && other.MaxY > MinY && other.MinY < MaxY
                && other.MaxZ > MinZ && other.MinZ < MaxZ;
        }

        /// <summary>
        /// True when the point is strictly inside the box.
        /// </summary>
        public bool IsVec3Inside(Vector3 point)
        {
            return point.x > MinX && point.x < MaxX
                && point.y > MinY && point.y < MaxY
                && point.z > MinZ && point.z < MaxZ;
        }

        public AABB Copy()
        {
            return new AABB(MinX, MinY, MinZ, MaxX, MaxY, MaxZ);
        }

        public override string ToString()
        {
            return "box[" + MinX + ", " + MinY + ", " + MinZ + " -> " + MaxX + ", " + MaxY + ", " + MaxZ + "]";
        }

        /// <summary>
        /// Hands out boxes. Callers keep the boxes they get (in lists, as entity bodies), so every
        /// box is a new one and none is taken back.
        /// </summary>
        public class BoxPool
        {
            public AABB GetAABB(float minX, float minY, float minZ, float maxX, float maxY, float maxZ)
            {
                return new AABB(minX, minY, minZ, maxX, maxY, maxZ);
            }
        }
    }
}
