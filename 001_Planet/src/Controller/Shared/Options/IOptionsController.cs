/*
 * Options contract with several entry points: a plain Show, Show for one option, highlighting an
 * item, or selecting a group.
 */
namespace Planet.Controller.Shared.Options
{
    using System;
    using Enums.View;

    public interface IOptionsController : IInteractableViewController
    {
        event Action<OptionsItemType, bool> Closed;

        void Show(bool inGame);

        void Show(bool inGame, OptionsItemType option);

        /// <summary>
        /// Defaults differ: inGame is false here but true in ShowAndSelectGroup.
        /// </summary>
        void ShowAndHighlightItem(OptionsItemType itemType, bool inGame = false);
        void ShowAndSelectGroup(OptionsGroupType groupType, bool inGame = true);
    }
}
