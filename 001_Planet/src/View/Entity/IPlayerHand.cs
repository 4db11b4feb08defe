/*
 * Exposes the hand's legacy Animation component, its animation event handler, and the game
 * objects, mesh filter and renderer of the hand model and the held item.
 */
using Uniject;
using UnityEngine;

namespace Planet.View.Entity
{
    public interface IPlayerHand : ITestableComponent
    {
        Animation                   Animation { get; }
        Tools.AnimationEventHandler AnimationEventHandler { get; }
        GameObject                  ItemGameObject { get; }
        MeshFilter                  ModelFilter { get; }
        GameObject                  ModelGameObject { get; }
        MeshRenderer                ModelRenderer { get; }
    }
}
