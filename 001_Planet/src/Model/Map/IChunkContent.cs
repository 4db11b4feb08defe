/*
 * Holds a chunk's raw data: a one-dimensional BlockData array, a jagged short height map, a TTL,
 * and the rent, PvP and mob-attack settings. Disposing carries the content itself.
 */
using System;
using Planet.Model.Map.Block;

namespace Planet.Model.Map
{
	public interface IChunkContent
	{
		event Action<IChunkContent> Disposing;

		BlockData[] Blocks { get; set; }

		short[][] HeightMap { get; set; }

		long TTL { get; set; }

		bool IsRentable { get; set; }

		long RenterId { get; set; }

		bool PermitsPvp { get; set; }

		long RentTimeLeft { get; set; }

		long DailyRentPrice { get; set; }

		byte AttackMobsAllowed { get; set; }

		void Dispose ();
	}
}
