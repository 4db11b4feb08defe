/*
 * A color drop-down item typed by pSpawnZone, with an empty interface and a prefab path of its
 * own. It adds no behaviour.
 */
using protocol;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Shared.DropDown.DropDownItem
{
    public interface ISpawnZoneDropDownItem : IColorDropDownItem<pSpawnZone>
    {
    }

    internal class SpawnZoneDropDownItem : ColorDropDownItem<pSpawnZone>, ISpawnZoneDropDownItem
    {
        public SpawnZoneDropDownItem([Resource("Prefabs/View/Shared/DropDown/SpawnZoneDropDownItem")] TestableGameObject obj) : base(obj)
        {
        }
    }
}
