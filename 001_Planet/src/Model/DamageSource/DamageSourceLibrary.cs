/*
 * Maps each protocol damage type to a DamageSource created once in the constructor. Lookups go
 * through the indexer, which falls back to the UNKNOWN_DAMAGE1 entry for any type that has no
 * entry of its own. Release empties the table and hands nothing back to the caller.
 */
using System.Collections.Generic;
using Uniject.Interface;

namespace Planet.Model.DamageSource
{
	public class DamageSourceLibrary : IDamageSourceLibrary, IReleasable
	{
		/// <summary>
		/// Only the constructor fills this table. After Release clears it, the indexer's fallback
		/// lookup also fails and throws KeyNotFoundException for every key.
		/// </summary>
		private readonly Dictionary<protocol.pDamageType, IDamageSource> _damageSourceTable = new Dictionary<protocol.pDamageType, IDamageSource>();

		public IDamageSource this[protocol.pDamageType damageType]
		{
			get
			{
				// A damage type with no entry gets the same object as UNKNOWN_DAMAGE1 instead of
				// an exception.
				if (_damageSourceTable.ContainsKey(damageType))
					return _damageSourceTable[damageType];
				return _damageSourceTable[protocol.pDamageType.UNKNOWN_DAMAGE1];
			}
		}

		public DamageSourceLibrary()
		{
			_damageSourceTable.Add(protocol.pDamageType.CACTUS, new DamageSource("CACTUS"));
			_damageSourceTable.Add(protocol.pDamageType.DROWN, new DamageSource("DROWN"));
			_damageSourceTable.Add(protocol.pDamageType.FALL, new DamageSource("FALL"));
			_damageSourceTable.Add(protocol.pDamageType.FIRE, new DamageSource("FIRE"));
			_damageSourceTable.Add(protocol.pDamageType.HIT, new DamageSource("HIT"));
			_damageSourceTable.Add(protocol.pDamageType.WALLED, new DamageSource("IN_WALL"));
			_damageSourceTable.Add(protocol.pDamageType.LAVA, new DamageSource("LAVA"));
			_damageSourceTable.Add(protocol.pDamageType.POISONED, new DamageSource("POISONED"));
			_damageSourceTable.Add(protocol.pDamageType.POTION, new DamageSource("POTION"));
			_damageSourceTable.Add(protocol.pDamageType.SHOT, new DamageSource("SHOT"));
			_damageSourceTable.Add(protocol.pDamageType.STARVE, new DamageSource("STARVE"));
			_damageSourceTable.Add(protocol.pDamageType.SUICIDE, new DamageSource("SUICIDE"));
			_damageSourceTable.Add(protocol.pDamageType.EXPLOSION, new DamageSource("EXPLOSION"));
			// These four keys each get a separate DamageSource with the same name string. Add
			// throws if a key is ever repeated.
			_damageSourceTable.Add(protocol.pDamageType.UNKNOWN_DAMAGE2, new DamageSource("UNKNOWN_DAMAGE"));
			_damageSourceTable.Add(protocol.pDamageType.UNKNOWN_DAMAGE3, new DamageSource("UNKNOWN_DAMAGE"));
			_damageSourceTable.Add(protocol.pDamageType.UNKNOWN_DAMAGE4, new DamageSource("UNKNOWN_DAMAGE"));
			_damageSourceTable.Add(protocol.pDamageType.UNKNOWN_DAMAGE1, new DamageSource("UNKNOWN_DAMAGE"));
		}

		public IList<IReleasable> Release()
		{
			_damageSourceTable.Clear();
			// Returns null instead of a list of further releasables.
			return null;
		}
	}
}
