/*
 * Keeps a display list of rented chunks for a list window. Chunks with time left come first, then
 * expired ones. Each group is ordered by Manhattan distance from a reference point. The list is
 * rebuilt at construction and whenever the reference point changes. Reset does nothing, and Items
 * always returns the same list instance, which is refilled in place.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Linq;
using Planet.Model.Options;
using Planet.Tools;
using Planet.Tools.Map;

#endregion

namespace Planet.Model.View.Game.Windows.ListWindows.RentedChunksListWindow
{
	public class RentedChunksListWindowViewModel : IRentedChunksListWindowViewModel
	{
		private Vector2i _referencePoint;
		private readonly List<IRentedChunk> _rentedChunks;
		private readonly List<Couple<string, object>> _itemsList = new List<Couple<string, object>>();

		public List<Couple<string, object>> Items => _itemsList;

		/// <summary>
		/// Sums over every chunk, including the expired ones that UpdateItemList places at the end.
		/// </summary>
		public long TotalDailyRentPrice => _rentedChunks.Sum(x => x.DailyRentPrice);

		public RentedChunksListWindowViewModel(List<IRentedChunk> rentedChunks)
		{
			_rentedChunks = rentedChunks;

			UpdateItemList();
		}

		#region IListWindowViewModel implementation

		public void Reset()
		{
		}

		public bool IsValid(object value)
		{
			return true;
		}

		#endregion

		public void SetReferencePoint(Vector2i referencePoint)
		{
			if (_referencePoint == referencePoint)
			{
				return;
			}

			_referencePoint = referencePoint;
			UpdateItemList();
		}

		public void UpdateItemList()
		{
			_itemsList.Clear();

			if (_rentedChunks == null)
			{
				return;
			}

			List<IRentedChunk> chunksToDestroy = new List<IRentedChunk>();
			List<IRentedChunk> chunksToDisplay = new List<IRentedChunk>();

			for (int i = 0; i < _rentedChunks.Count; i++)
			{
				IRentedChunk chunk = _rentedChunks[i];
				if (chunk.TimeLeft <= TimeSpan.Zero)
				{
					chunksToDestroy.Add(chunk);
					continue;
				}

				chunksToDisplay.Add(chunk);
			}

			// With reference (0,0), a chunk at (0,1) has distance 1 and one at (1,2) has distance
			// 3, so (0,1) is listed first. List.Sort is unstable, so chunks at equal distances may
			// swap.
			chunksToDisplay.Sort((e1, e2) => Vector2i.ManhattanDistance(e1.Position, _referencePoint).CompareTo(Vector2i.ManhattanDistance(e2.Position, _referencePoint)));
			chunksToDestroy.Sort((e1, e2) => Vector2i.ManhattanDistance(e1.Position, _referencePoint).CompareTo(Vector2i.ManhattanDistance(e2.Position, _referencePoint)));

			_itemsList.AddRange(chunksToDisplay.Select(c => new Couple<string, object>(c.Title, c)));
			_itemsList.AddRange(chunksToDestroy.Select(c => new Couple<string, object>(c.Title, c)));
		}
	}
}
