/*
 * Player icon for one skin in the list, initialized from the pack texture, an offset and its
 * exchange item, with purchased and selected flags and a width.
 */
using Planet.Model.Store;
using Planet.Tools.Pool;
using Planet.View.Game.Shared;
using Planet.View.Shared.PlayerIcon;
using Uniject;
using Uniject.Interface;
using UnityEngine;

namespace Planet.View.Store.SkinList.SkinListItem
{
	public interface ISkinListItem : IPlayerIcon, IRuntimeInstantiatedItem, IPoolable, ITestableComponent, IReleasable
	{
		void Initialize(ITransform parent, Texture2D skinPackTexture, Vector2 offset, IExchangeStoreItem model);

		IExchangeStoreItem Model { get; }
		bool Purchased { get; set; }
		bool Selected { get; set; }
		int Width { get; }
	}
}
