/*
 * A color drop-down item holding plain strings, built from the color drop-down item prefab. It
 * adds nothing beyond its empty interface.
 */
using Uniject;
using Uniject.Impl;

namespace Planet.View.Shared.DropDown.DropDownItem
{
    internal interface IStringDropDownItem : IColorDropDownItem<string>
    {
    }

    internal class StringDropDownItem : ColorDropDownItem<string>, IStringDropDownItem
    {
        public StringDropDownItem([Resource("Prefabs/View/Shared/DropDown/ColorDropDownItem")] TestableGameObject obj)
            : base(obj)
        {
        }
    }
}
