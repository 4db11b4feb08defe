/*
 * A map entity with no additions, so it keeps Entity's default 1 by 1 box.
 */
using Planet.Model.Map;

namespace Planet.Model.Entity
{
	public class EggEntity : MapEntity, IEggEntity
	{
		public EggEntity(IMap map)
			: base(map)
		{
		}
	}
}
