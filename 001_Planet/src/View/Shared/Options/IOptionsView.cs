/*
 * Contract for the options screen. It raises events when a clickable item is clicked, a slider
 * changes to a float, or a named-values slider changes to an int. It lets callers select groups,
 * highlight items and switch group buttons, background, tutorial and chunk-rent group states.
 */
using System;
using Planet.Enums.View;
using Uniject;
using Uniject.Interface;
using UnityEngine.Analytics;

namespace Planet.View.Shared.Options
{
	public interface IOptionsView : IInteractableView, ITestableComponent, IReleasable
	{
		event Action<OptionsItemType> ClickableOptionsItemClicked;
		event Action<OptionsItemType, float> SliderOptionsItemChanged;
		event Action<OptionsItemType, int> NamedValuesSliderOptionsItemChanged;
		/// <summary>
		/// Called with no argument, the type defaults to OptionsItemType.All.
		/// </summary>
		void Initialize(OptionsItemType type = OptionsItemType.All);
		void InitializeOptionsItem(bool inGame);
		void SelectGroup(OptionsGroupType groupType);
		void SetEnableTutorialState(bool state);
		void HighlightItem(OptionsItemType itemType);
		void ShowGroupButtons();
		void HideGroupButtons();
		void SetChunkRentGroupState(bool enable);

		void DisableBackground();
		void EnableBackground();
	}
}
