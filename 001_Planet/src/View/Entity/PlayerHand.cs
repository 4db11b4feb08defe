/*
 * Exposes the held-item object of the ItemGO prefab: its animation, its animation event handler,
 * and the Model child's object, mesh filter and renderer, all bound into fields by child path.
 */
using Planet.Model.Map.Block;
using Planet.Model.Map.Item;
using Planet.Tools;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Entity
{
    public class PlayerHand : TestableComponent, IPlayerHand
    {
        [Specify("ItemGO")] private Animation _animation;
        [Specify("ItemGO")] private AnimationEventHandler _animationEventHandler;
        [Specify("ItemGO")] private GameObject _itemGameObject;
        [Specify("ItemGO/Model")] private MeshFilter _modelFilter;
        [Specify("ItemGO/Model")] private GameObject _modelGameObject;
        [Specify("ItemGO/Model")] private MeshRenderer _modelRenderer;
        
        /// <summary>
        /// The constructor only hands the prefab resource to the base class; the fields are filled
        /// by their Specify paths.
        /// </summary>
        public PlayerHand([Resource("Prefabs/ItemGO", ScenePath = "UI Root")] TestableGameObject obj) : base(obj)
        {
        }

        public Animation Animation => _animation;

        public AnimationEventHandler AnimationEventHandler => _animationEventHandler;

        public GameObject ItemGameObject => _itemGameObject;

        public MeshFilter ModelFilter => _modelFilter;

        public GameObject ModelGameObject => _modelGameObject;

        public MeshRenderer ModelRenderer => _modelRenderer;
    }
}
