using System.Collections.Generic;
using Planet.Tools;

namespace Planet.Model.View.Game.Windows.ListWindows
{
	/// <summary>
	/// Rows of a list window: each pairs the shown text with the value behind it.
	/// </summary>
	public interface IListWindowViewModel
	{
		List<Couple<string, object>> Items { get; }

		/// <summary>
		/// False for a row that is shown but cannot be clicked.
		/// </summary>
		bool IsValid(object value);

		/// <summary>
		/// Drops the cached rows so the next read of Items builds them again.
		/// </summary>
		void Reset();
	}
}
