/*
 * Pooled player icon drawn from a skin texture at an offset. It can be rotated, colored, animated,
 * blackened or have its renderer switched, and it raises Clicked.
 */
using System;
using Planet.Tools.Pool;
using Planet.View.Game.Shared;
using Uniject;
using Uniject.Interface;
using UnityEngine;

namespace Planet.View.Shared.PlayerIcon
{
	public interface IPlayerIcon : IRuntimeInstantiatedItem, IPoolable, ITestableComponent, IReleasable
	{
		event Action Clicked;
		void Initialize(Texture2D texture, Vector2 textureOffset);
		void Rotate(float angle);
		void SetAnimationState(bool state);
		void SetColor(Color color);
		void SetSkin(Texture2D texture, Vector2 textureOffset);
		void EnablePlayerRenderer(bool state);
		/// <summary>
		/// Write-only, so callers cannot read this state back.
		/// </summary>
		bool Blackened { set; }
	}
}
