/*
 * Drop-down over RentChunkButtonType values that only passes its game object to the DropDown base.
 */
using Planet.Enums.View;
using Planet.View.Shared.DropDown;
using Uniject;

namespace Planet.View.Game.HUD.TTL.TTLDropDown
{
    class TTLDropDown : DropDown<RentChunkButtonType>
    {
        public TTLDropDown(TestableGameObject obj)
            : base(obj)
        {

        }
    }
}
