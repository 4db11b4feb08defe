/*
 * Declares the top buttons HUD view contract: it raises events for button clicks, chat drop-down
 * choices, drop-down state changes and readiness, and it exposes the sprite and transforms of its
 * button backgrounds along with its dead areas.
 */
using System;
using System.Collections.Generic;
using Planet.Enums.View;
using Planet.View.Shared.DropDown.DropDownItem;
using UnityEngine;
using Uniject;

namespace Planet.View.Game.HUD.TopButtons
{
	public interface ITopButtonsView : IView
	{
        event Action<TopButtonsButtonType> ButtonClick;
        event Action<ChatButtonType> DropDownItemClicked;
        event Action<bool> DropDownStateChange;
        event Action Ready;

        UISprite ChatButtonsBackground { get; }
        /// <summary>
        /// DeadAreas is a List of Rect, so a view may report several screen rectangles.
        /// </summary>
        List<Rect> DeadAreas { get; }
        ITransform DropDownTransform { get; }

        Transform MenuButtonsBackground { get; }
        Transform StoreButtonsBackground { get; }
        Transform HelpButtonsBackground { get; }
        Transform ToggleChatButtonsWidgetTransform { get; }
        
        void SetDropDownListItems(List<IDropDownItem<ChatButtonType>> list);
        void SetOffset(int offset);
        void SetParentalControl(bool enable);
        void SetToggleChatButtonIconZRotation(float z);
        void ShowFriendshipNotification(bool state);
        void UpdateHudColors(Color color);
    }
}
