/*
 * Pooled container that animates icon textures from a source position to a target position and
 * raises AnimationFinished with a container.
 */
using System;
using Planet.Tools.Pool;
using Planet.View.Game.Shared;
using Uniject;
using Uniject.Interface;
using UnityEngine;

namespace Planet.View.Shared.ToolButton
{
	public interface IAnimatedIconContainer : IRuntimeInstantiatedItem, IPoolable, IReleasable, ITestableComponent
	{
		event Action<IAnimatedIconContainer> AnimationFinished;
		void Initialize(UITexture[] iconTextures, Vector3 sourcePosition, Vector3 targetPosition);
	}
}
