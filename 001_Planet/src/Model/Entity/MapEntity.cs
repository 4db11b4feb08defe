/*
 * Adds a settable visibility flag to Entity for everything placed on a map.
 */
using Planet.Model.Map;

namespace Planet.Model.Entity
{
	public abstract class MapEntity : Entity, IMapEntity
	{
		protected MapEntity(IMap map)
			: base(map)
		{
		}

		public bool IsVisible { get; set; }
	}
}
