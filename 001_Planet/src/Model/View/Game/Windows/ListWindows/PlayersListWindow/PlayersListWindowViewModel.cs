/*
 * Builds the player list for a list window from the local player's details and a shared dictionary
 * of other players' views. InitializeModel must run before Reset, because Reset reads the stored
 * id, name and skin to create the first entry. Reset then snapshots the enemies and clears the
 * cached list. Items lazily turns that snapshot into name/entry pairs.
 */
#region Usings

using System.Collections.Generic;
using System.Linq;
using Planet.Enums;
using Planet.Model.Network.Multiplayer;
using Planet.Model.View.Friendship;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.View.Entity;

#endregion

namespace Planet.Model.View.Game.Windows.ListWindows.PlayersListWindow
{
	public class PlayersListWindowViewModel : IPlayersListWindowViewModel
	{
		#region Fields

		private List<Couple<string, object>> _list;

		private long _playerId;
		private string _playerName;

		// variables used for initialize model
		private List<Couple<EnemyInfo, Vector2i>> _playersList;
		private int _skin;

		// reference to dictionary with other players
		private readonly Dictionary<long, IEnemyView> _enemies;

		#endregion

		#region Constructors

		public PlayersListWindowViewModel(Dictionary<long, IEnemyView> enemies)
		{
			_enemies = enemies;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Returns list of Player's name and player's object
		/// </summary>
		public List<Couple<string, object>> Items
		{
			get
			{
				if (_list != null)
				{
					return _list;
				}

				_list = new List<Couple<string, object>>();

				// Before any Reset there is no snapshot, so an empty list is returned and cached
				// until the next Reset.
				if (_playersList == null)
				{
					return _list;
				}

				for (int i = 0; i < _playersList.Count; i++)
				{
					_list.Add(new Couple<string, object>(_playersList[i].First.Name, _playersList[i]));
				}

				return _list;
			}
		}

		#endregion

		#region IListWindowViewModel implementation

		public bool IsValid(object value)
		{
			Couple<EnemyInfo, Vector2i> c = value as Couple<EnemyInfo, Vector2i>;

			if (c == null)
			{
				return false;
			}

			// The local player's own entry, which Reset always adds first, is never valid to
			// select.
			return c.First.Id != _playerId;
		}

		public void Reset()
		{
			_list = null;

			// The local player always comes first, with "(You)" appended to the name and a default
			// position.
			_playersList = new List<Couple<EnemyInfo, Vector2i>>
			{
				new Couple<EnemyInfo, Vector2i>(new EnemyInfo { Id = _playerId, Name = $"{_playerName} ({LangResources.Common.You})", SkinId = _skin }, default)
			};

			// creates list of Other Players' Enemy Info sorted by their names
			List<IEnemyView> views = _enemies.Values.OrderBy(t => t.Enemy.Name).ToList();

			// appends Other Players' Enemy Infos to list
			for (int i = 0; i < views.Count; i++)
			{
				_playersList.Add(new Couple<EnemyInfo, Vector2i>(views[i].Enemy.Info, views[i].Enemy.ServerChunkPosition));
			}
		}

		#endregion

		public void InitializeModel(long playerId, string playerName, int skin)
		{
			_playerId = playerId;
			_playerName = playerName;
			_skin = skin;
		}
	}
}
