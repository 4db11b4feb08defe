/*
 * A drop-down whose arrow sprite is flipped vertically while the state passed to SetDropDownState
 * is true, and unflipped otherwise, after the base has handled the state.
 */
using Uniject;
using Uniject.Impl;

namespace Planet.View.Shared.DropDown
{
    internal class ArrowDropDown<T> : DropDown<T>
    {
        [Specify("Arrow")] private UISprite _arrowSprite;

        public ArrowDropDown(TestableGameObject obj) : base(obj)
        {
        }

        protected override void SetDropDownState(bool value)
        {
            base.SetDropDownState(value);
            _arrowSprite.flip = value ? UIBasicSprite.Flip.Vertically : UIBasicSprite.Flip.Nothing;
        }
    }
}
