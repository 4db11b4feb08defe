/*
 * Declares a spawn zone highlighter: update from a map, show, hide and destroy, plus displayed and
 * enabled flags.
 */
using Planet.Model.Map;
using Planet.View.Game.Shared;

namespace Planet.View.Game.SpawnZoneHighlighter
{
    public interface ISpawnZoneHighlighter
    {
        void UpdateAndShow(IMap map);
        void Show();
        void Hide();
        void Destroy();
        bool IsDisplayed { get; }
        bool IsEnabled { get; set; }
    }
}
