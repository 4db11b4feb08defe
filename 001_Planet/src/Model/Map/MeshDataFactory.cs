/*
 * Hands out pooled mesh data objects from six pools keyed by vertex count, so a request reuses a
 * buffer from the matching size bucket. Create picks a bucket, takes an item from that pool,
 * initializes the item with the bucket's size and index, and hooks its Disposing event. Disposal
 * then puts the item back into the pool stored in its PoolIndex. Every pool access happens under a
 * lock on the pool array.
 */
using Ninject;
using Planet.Model.Options;
using Planet.Tools.Pool;

namespace Planet.Model.Map
{
	public class MeshDataFactory : IMeshDataFactory
	{
		public MeshDataFactory(IKernel kernel, IOptions options)
		{
			// Pool capacity is the square of the chunk span: a look radius of 2 gives a span of 5,
			// so each pool holds 25 items.
			uint maxChunkCount = (uint)(options.ChunkletLookRadius * 2 + 1);
			var maxItems = maxChunkCount * maxChunkCount;

			for (int poolIndex = 0; poolIndex < _cacheArray.Length; poolIndex++)
			{
				_cacheArray[poolIndex] = new InterfacePool<IMeshData>(kernel, 0, maxItems);
			}
		}

		public IMeshData Create(int vertexCount = 0)
		{
			IMeshData md;

			lock (_cacheArray)
			{
				// Example: 3000 vertices falls at or above 2000 and below 4000, so it gets index
				// 2, and GetSizeByIndex gives that bucket a size of 4000.
				var poolIndex = GetPoolIndex(vertexCount);

				md = _cacheArray[poolIndex].Get();
				var size = GetSizeByIndex(poolIndex);
				md.Initialize(size, poolIndex);

				md.Disposing += OnDisposing;
			}
			
			return md;
		}

		private int GetSizeByIndex(int poolIndex)
		{
			switch (poolIndex)
			{
				case 0:
					return 500;
				case 1:
					return 2000;
				case 2:
					return 4000;
				case 3:
					return 8000;
				case 4:
					return 16000;
				default:
					return 65534;
			}
		}

		private int GetPoolIndex(int vertexCount)
		{
			if (vertexCount >= 16000)
			{
				return 5;
			}
			if (vertexCount >= 8000)
			{
				return 4;
			}
			if (vertexCount >= 4000)
			{
				return 3;
			}
			if (vertexCount >= 2000)
			{
				return 2;
			}
			if (vertexCount >= 500)
			{
				return 1;
			}
			return 0;
		}

		public void Resize(uint maxChunkCount)
		{
			lock (_cacheArray)
			{
				for (int poolIndex = 0; poolIndex < _cacheArray.Length; poolIndex++)
				{
					_cacheArray[poolIndex].Resize(maxChunkCount);
				}
			}
		}

		private void OnDisposing(IMeshData meshData)
		{
			// The handler is removed before the item goes back, so the next Create can subscribe
			// again without stacking handlers.
			meshData.Disposing -= OnDisposing;

			lock (_cacheArray)
			{
				_cacheArray[meshData.PoolIndex].Put(meshData);
			}
		}

		#region Fields

		private readonly InterfacePool<IMeshData>[] _cacheArray = new InterfacePool<IMeshData>[6];

		#endregion
	}
}
