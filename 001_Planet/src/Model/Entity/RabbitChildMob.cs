/*
 * Only the box is smaller. Type, Name and ApplyItem come from RabbitMob, so this still reports
 * MobType.Rabbit.
 */
using Planet.Model.Map;

namespace Planet.Model.Entity
{
	public class RabbitChildMob : RabbitMob, IRabbitChildMob
	{
		public RabbitChildMob(IMap map)
			: base(map)
		{
		}

		public override float Width
		{
			get { return 0.35f; }
		}

		public override float Height
		{
			get { return 0.35f; }
		}
	}
}
