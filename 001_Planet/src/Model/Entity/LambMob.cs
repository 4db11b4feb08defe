/*
 * A smaller sheep that reports MobType.Lamb and its own localized name.
 */
using System;
using Planet.Enums;
using Planet.Model.Map;

namespace Planet.Model.Entity
{
	
	public class LambMob : SheepMob, ILambMob
	{
		public LambMob(IMap map)
			: base(map)
		{
		}
		
		public override float Height { get { return 0.65f; } }
		public override float Width { get { return 1f; } }
		
		public override MobType Type
		{
			get { return MobType.Lamb; }
		}
		
		/// <summary>
		/// This replaces SheepMob's check completely, so item 359 gives Hit whatever WoolEnabled
		/// is. Only 296 is accepted, giving Full or Apply depending on IsHungry.
		/// </summary>
		public override ApplyItemResult ApplyItem(Int16 itemId)
		{
			return (itemId == 296 ? (IsHungry ? ApplyItemResult.Full : ApplyItemResult.Apply) : ApplyItemResult.Hit);
		}
		
		public override string Name
		{
			get { return LangResources.Mobs.Lamb; }
		}
	}
}
