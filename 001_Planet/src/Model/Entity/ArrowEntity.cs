/*
 * A map entity with a tiny fixed 0.01 by 0.01 box; everything else is inherited from MapEntity.
 */
using Planet.Model.Map;

namespace Planet.Model.Entity
{
	public class ArrowEntity : MapEntity, IArrowEntity
	{
		public ArrowEntity(IMap map)
			: base(map)
		{
		}

		public override float Height { get { return 0.01f; } }
		public override float Width { get { return 0.01f; } }
	}
}
