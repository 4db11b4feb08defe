/*
 * Base for mobs that must supply a name and a type. ApplyItem gives Hit for every item unless
 * overridden, and ToString returns Name.
 */
using System;
using Planet.Enums;
using Planet.Model.Map;

namespace Planet.Model.Entity
{
	public abstract class MobEntity : LivingMapEntity, IMobEntity
	{
		protected MobEntity(IMap map)
			: base(map)
		{
		}

		public abstract string Name { get; }
		public abstract MobType Type { get; }

		public virtual ApplyItemResult ApplyItem(Int16 itemId)
		{
			return ApplyItemResult.Hit;
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
