/*
 * Contract for a releasable collider that can be shown and closed.
 */
using Uniject.Interface;

namespace Planet.View.Shared.BlockingCollider
{
	public interface IBlockingCollider : IReleasable
	{
		void Show();
		void Close();
	}
}
