using System;
using System.Runtime.CompilerServices;

namespace Planet.Tools.Light
{
    /// <summary>
    /// The queue of blocks a light update still has to visit. Each entry packs a block's offset from
    /// the origin given to <see cref="Init"/> (each axis -127..128) and a light value 0..255 into one
    /// int. Two queues may share one buffer: the first queue made on a buffer fills it from the front,
    /// the second from the back, so together they may hold as many entries as the buffer has.
    /// </summary>
    public class LightCalculationQueue
    {
        private const int AxisBias = 127;

        private static readonly ConditionalWeakTable<int[], SharedBuffer> Buffers = new ConditionalWeakTable<int[], SharedBuffer>();

        private readonly int[] _buffer;
        private readonly SharedBuffer _shared;
        private readonly bool _fromBack;
        private int _originX;
        private int _originY;
        private int _originZ;
        private int _count;
        private int _read = -1;
        private int _current;

        public LightCalculationQueue(int[] buffer)
        {
            _buffer = buffer;
            _shared = Buffers.GetOrCreateValue(buffer);
            lock (_shared)
            {
                if (_shared.Queues >= 2)
                {
                    throw new InvalidOperationException("A buffer can be shared by two queues at most");
                }

                _fromBack = _shared.Queues == 1;
                _shared.Queues++;
            }
        }

        /// <summary>
        /// Empties the queue and sets the block the offsets are counted from.
        /// </summary>
        public void Init(int x, int y, int z)
        {
            SetUsed(0);
            _count = 0;
            _read = -1;
            _originX = x;
            _originY = y;
            _originZ = z;
        }

        /// <summary>
        /// Appends a block with its light value.
        /// </summary>
        public void Add(int x, int y, int z, int light)
        {
            int other = _fromBack ? _shared.FrontUsed : _shared.BackUsed;
            if (_count + other >= _buffer.Length)
            {
                throw new InvalidOperationException("The light queues' shared buffer is full");
            }

            _buffer[Slot(_count)] = Pack(x - _originX, y - _originY, z - _originZ, light);
            _count++;
            SetUsed(_count);
        }

        /// <summary>
        /// Moves to the next entry; false once every added entry was visited.
        /// </summary>
        public bool Next()
        {
            if (_read + 1 >= _count)
            {
                return false;
            }

            _read++;
            _current = _buffer[Slot(_read)];
            return true;
        }

        public int GetX()
        {
            return _originX + ((_current >> 24) & 0xFF) - AxisBias;
        }

        public int GetY()
        {
            return _originY + ((_current >> 16) & 0xFF) - AxisBias;
        }

        public int GetZ()
        {
            return _originZ + ((_current >> 8) & 0xFF) - AxisBias;
        }

        public int GetLight()
        {
            return _current & 0xFF;
        }

        /// <summary>
        /// True when the block was added since the last <see cref="Init"/>, visited or not.
        /// </summary>
        public bool Contains(int x, int y, int z)
        {
            int position = Pack(x - _originX, y - _originY, z - _originZ, 0) & ~0xFF;
            for (int i = 0; i < _count; i++)
            {
                if ((_buffer[Slot(i)] & ~0xFF) == position)
                {
                    return true;
                }
            }

            return false;
        }

        private int Slot(int index)
        {
            return _fromBack ? _buffer.Length - 1 - index : index;
        }

        private void SetUsed(int count)
        {
            if (_fromBack)
            {
                _shared.BackUsed = count;
            }
            else
            {
                _shared.FrontUsed = count;
            }
        }

        private static int Pack(int dx, int dy, int dz, int light)
        {
            if (dx < -AxisBias || dx > 255 - AxisBias || dy < -AxisBias || dy > 255 - AxisBias
                || dz < -AxisBias || dz > 255 - AxisBias)
            {
                throw new ArgumentOutOfRangeException("dx", "The block is too far from the queue's origin");
            }

            return ((dx + AxisBias) << 24) | ((dy + AxisBias) << 16) | ((dz + AxisBias) << 8) | (light & 0xFF);
        }

        private class SharedBuffer
        {
            public int Queues;
            public int FrontUsed;
            public int BackUsed;
        }
    }
}
