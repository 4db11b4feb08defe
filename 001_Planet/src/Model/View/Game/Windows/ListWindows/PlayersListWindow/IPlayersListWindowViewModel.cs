namespace Planet.Model.View.Game.Windows.ListWindows.PlayersListWindow
{
	/// <summary>
	/// The player first, then the other players on the map sorted by name.
	/// </summary>
	public interface IPlayersListWindowViewModel : IListWindowViewModel
	{
		void InitializeModel(long playerId, string playerName, int skin);
	}
}
