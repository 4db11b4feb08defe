/*
 * Declares a named mob of a given MobType that can have an item applied by id, returning an
 * ApplyItemResult.
 */
using Planet.Enums;

namespace Planet.Model.Entity
{
	public interface IMobEntity : ILivingMapEntity, IMapEntity, IEntity
	{
		string Name { get; }

		MobType Type { get; }

		ApplyItemResult ApplyItem (short itemId);
	}
}
