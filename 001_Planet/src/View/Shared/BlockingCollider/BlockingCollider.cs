/*
 * A view object that is anchored to the UI root transform when it is built and starts hidden. Show
 * and Close only toggle its game object active, and Release destroys it.
 */
using System.Collections.Generic;
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;

namespace Planet.View.Shared.BlockingCollider
{
    public class BlockingCollider : TestableComponent, IBlockingCollider
    {
        [Specify] private UIWidget _blockingCollider;

        public BlockingCollider([Resource("Prefabs/View/Shared/BlockingCollider",ScenePath = "UI Root/Tutorial")] TestableGameObject obj, IUIRootInheritor uiRootInheritor) : base(obj)
        {
            _blockingCollider.SetUnifiedAnchor(uiRootInheritor.Transform);
            // Starts inactive, so nothing appears until Show is called.
            Obj.SetActive(false);
        }

        #region IBlockingCollider implementation

        public void Close()
        {
            Obj.SetActive(false);
        }

        public void Show()
        {
            Obj.SetActive(true);
        }

        #endregion

        #region IReleasable implementation

        public IList<IReleasable> Release()
        {
            Obj.Destroy();
            // Returns null instead of a list of further releasables.
            return null;
        }

        #endregion
    }
}
