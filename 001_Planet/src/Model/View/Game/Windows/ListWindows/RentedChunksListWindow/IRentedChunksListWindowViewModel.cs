using Planet.Tools.Map;

namespace Planet.Model.View.Game.Windows.ListWindows.RentedChunksListWindow
{
	/// <summary>
	/// The player's rented chunks, nearest to the reference point first and expired ones last.
	/// </summary>
	public interface IRentedChunksListWindowViewModel : IListWindowViewModel
	{
		long TotalDailyRentPrice { get; }

		void SetReferencePoint(Vector2i referencePoint);

		void UpdateItemList();
	}
}
