using System;

namespace Planet.Tools.Map
{
    /// <summary>
    /// Holds one item per position inside movable bounds (the loaded chunks around the player).
    /// Cells are addressed by position modulo the array side, so moving the bounds with
    /// <see cref="Resize"/> keeps every item that stays inside and drops the others without copying.
    /// </summary>
    public class Grid<T> where T : class
    {
        private T[,] _gridArray;

        /// <param name="min">First corner of the initial bounds, inclusive.</param>
        /// <param name="max">Opposite corner, inclusive.</param>
        /// <param name="capacity">Side of the backing array; bounds wider than this grow it.</param>
        public Grid(Vector2i min, Vector2i max, int capacity)
        {
            Bounds = new Bounds2i(min, max);
            Vector2i size = Bounds.Size;
            int side = Math.Max(capacity, Math.Max(size.X, size.Z));
            _gridArray = new T[side, side];
        }

        public Bounds2i Bounds { get; private set; }

        /// <summary>
        /// The backing array; cells outside the bounds are null. Indices are positions modulo its side.
        /// </summary>
        public T[,] GridArray
        {
            get { return _gridArray; }
        }

        /// <summary>
        /// The number of positions inside the bounds.
        /// </summary>
        public int Size
        {
            get { return Bounds.Count; }
        }

        public bool IsCorrectIndex(int x, int z)
        {
            return Bounds.Contains(x, z);
        }

        public bool IsCorrectIndex(Vector2i position)
        {
            return Bounds.Contains(position);
        }

        /// <summary>
        /// The item at the position, or null outside the bounds.
        /// </summary>
        public T Get(int x, int z)
        {
            if (!Bounds.Contains(x, z))
            {
                return null;
            }

            return _gridArray[Wrap(x), Wrap(z)];
        }

        public T Get(Vector2i position)
        {
            return Get(position.X, position.Z);
        }

        public void Set(T item, int x, int z)
        {
            if (!Bounds.Contains(x, z))
            {
                throw new ArgumentOutOfRangeException("x", "(" + x + ", " + z + ") is outside " + Bounds);
            }

            _gridArray[Wrap(x), Wrap(z)] = item;
        }

        public void Set(T item, Vector2i position)
        {
            Set(item, position.X, position.Z);
        }

        /// <summary>
        /// Moves the bounds. Items at positions inside both the old and new bounds stay; the others are
        /// removed.
        /// </summary>
        public void Resize(Bounds2i newBounds)
        {
            Bounds2i oldBounds = Bounds;
            Vector2i size = newBounds.Size;
            int side = _gridArray.GetLength(0);
            if (size.X > side || size.Z > side)
            {
                T[,] oldArray = _gridArray;
                int oldSide = side;
                side = Math.Max(size.X, size.Z);
                _gridArray = new T[side, side];
                Bounds = newBounds;
                foreach (Vector2i position in oldBounds)
                {
                    if (newBounds.Contains(position))
                    {
                        _gridArray[Wrap(position.X), Wrap(position.Z)] =
                            oldArray[Mod(position.X, oldSide), Mod(position.Z, oldSide)];
                    }
                }
                return;
            }

            foreach (Vector2i position in oldBounds)
            {
                if (!newBounds.Contains(position))
                {
                    _gridArray[Wrap(position.X), Wrap(position.Z)] = null;
                }
            }

            Bounds = newBounds;
        }

        public void Clear()
        {
            Array.Clear(_gridArray, 0, _gridArray.Length);
        }

        public override string ToString()
        {
            return "Grid" + Bounds;
        }

        private int Wrap(int value)
        {
            return Mod(value, _gridArray.GetLength(0));
        }

        private static int Mod(int value, int side)
        {
            int result = value % side;
            return result < 0 ? result + side : result;
        }
    }
}
