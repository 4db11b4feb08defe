/*
 * A color drop-down item typed by SystemLanguage and given its own marker interface. It is built
 * from the same prefab path as the spawn-zone item.
 */
using Planet.Enums.View;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Shared.DropDown.DropDownItem
{
    internal interface IFilterChatItem : IColorDropDownItem<SystemLanguage>
    {
    }

    internal class FilterChatItem : ColorDropDownItem<SystemLanguage>, IFilterChatItem
    {
        public FilterChatItem([Resource("Prefabs/View/Shared/DropDown/SpawnZoneDropDownItem")] TestableGameObject obj)
            : base(obj)
        {
        }
    }
}
