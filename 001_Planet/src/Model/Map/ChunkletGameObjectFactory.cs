using Ninject;
using Planet.Model.Options;
using Planet.Tools.Pool;
using Planet.View.Map;

namespace Planet.Model.Map
{
	/// <summary>
	/// Hands out chunklet game objects from a pool, placed at their chunklet. An object goes back to
	/// the pool when it is destroyed (its Dispose event); the pool keeps up to one loaded cube of
	/// them waiting, and an object put back beyond that is released with its scene object.
	/// </summary>
	public class ChunkletGameObjectFactory : IChunkletGameObjectFactory
	{
		public ChunkletGameObjectFactory(IKernel kernel, IOptions options)
		{
			_pool = new GameObjectPool<IChunkletGameObject>(kernel, 0, CubeOf(options.ChunkletLookRadius * 2 + 1));
		}

		public IChunkletGameObject CreateChunkletGameObject(IChunklet chunklet)
		{
			IChunkletGameObject chunkletGameObject;
			lock (_pool)
			{
				chunkletGameObject = _pool.Get();
			}

			chunkletGameObject.Init(chunklet);
			chunkletGameObject.Dispose += OnDispose;
			return chunkletGameObject;
		}

		/// <summary>
		/// The chunklets controller passes the side of the loaded cube (2r + 1), so for example 5
		/// lets 125 objects wait.
		/// </summary>
		public void Resize(int radius)
		{
			lock (_pool)
			{
				_pool.Resize(CubeOf(radius));
			}
		}

		/// <summary>
		/// The handler is removed before the object is pooled, so a reused object never carries a
		/// stale subscription.
		/// </summary>
		private void OnDispose(IChunkletGameObject chunkletGameObject)
		{
			chunkletGameObject.Dispose -= OnDispose;
			lock (_pool)
			{
				_pool.Put(chunkletGameObject);
			}
		}

		private static int CubeOf(int side)
		{
			return side > 0 ? side * side * side : 0;
		}

		#region Fields

		private readonly GameObjectPool<IChunkletGameObject> _pool;

		#endregion
	}
}
