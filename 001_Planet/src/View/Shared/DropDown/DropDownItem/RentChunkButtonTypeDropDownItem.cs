/*
 * A plain drop-down item typed by RentChunkButtonType, with an empty interface of its own. It is
 * built from the shared drop-down item prefab and adds no behaviour.
 */
using Planet.Enums.View;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Shared.DropDown.DropDownItem
{
    public interface IRentChunkButtonTypeDropDownItem : IDropDownItem<RentChunkButtonType>
    {
    }

    internal class RentChunkButtonTypeDropDownItem : DropDownItem<RentChunkButtonType>, IRentChunkButtonTypeDropDownItem
    {
        public RentChunkButtonTypeDropDownItem([Resource("Prefabs/View/Shared/DropDown/DropDownItem")] TestableGameObject obj)
            : base(obj)
        {
        }
    }
}
