/*
 * Declares a factory, extending the Uniject factory interface, that creates the views for map
 * entities, enemies, droppable items and TNT items. Map entities are chosen by protocol type and a
 * baby flag.
 */
using Planet.View.Entity;

namespace Planet.Controller.Entity
{
  public interface IEntityFactory : Uniject.IFactory
  {
    IMapEntityView CreateMapEntity(protocol.pMapEntityType type, bool isBaby);

    IEnemyView CreateEnemy();

    IDroppableItemView CreateDroppableItem();

    ITNTItemView CreateTNTItem();
  }
}
