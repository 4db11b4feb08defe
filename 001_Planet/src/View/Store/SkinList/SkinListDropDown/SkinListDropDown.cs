using Planet.Model.Store;
using Planet.View.Shared.DropDown;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Store.SkinList.SkinListDropDown
{
    /// <summary>
    /// A drop-down of exchange items whose header is updated from an item's sprite and name.
    /// </summary>
    internal class SkinListDropDown : ArrowDropDown<IExchangeStoreItem>
    {
        public SkinListDropDown(TestableGameObject obj) : base(obj)
        {
        }

        public void Update(IExchangeStoreItem model)
        {
            Update(model, model.Sprite, model.Name);
        }
    }
}
