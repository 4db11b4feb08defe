/*
 * Declares the contract for an enemy map entity that is set up from a network EnemyInfo and
 * exposes its name, skin, weapon and friend state.
 */
using UnityEngine;

namespace Planet.Model.Entity
{
	public interface IEnemy : ILivingMapEntity, IMapEntity, IEntity
	{
	    Network.Multiplayer.EnemyInfo Info { get; }

		void Initialize (Network.Multiplayer.EnemyInfo info);

		bool IsHeadInWater { get; }

		bool IsFriend { get; }

	    string Name { get; }

		int SkinId { get; set; }

	    int WeaponId { get; }
	}

	
}
