/*
 * Declares the contract for the top row of HUD buttons. Button clicks, chat drop-down picks and
 * drop-down open or close changes come out through events. Callers push offset, scale,
 * parental-control, HUD color and chat icon rotation into it.
 */
namespace Planet.Controller.Game.HUD.TopButtons
{
    using System;
    using System.Collections.Generic;
    using Enums.View;
    using UnityEngine;

    public interface ITopButtonsController : IViewController
    {
        event Action<TopButtonsButtonType> ButtonClick;

        event Action<ChatButtonType> DropDownItemClicked;

        event Action<bool> DropDownStateChanged;

        event Action Ready;

        UISprite ChatButtonsBackground { get; }

        /// <summary>
        /// A list of rectangles, unlike the single DeadArea Rect that the hotbar, toolbox and ads
        /// contracts expose.
        /// </summary>
        List<Rect> DeadAreas { get; }

        Transform MenuButtonsBackground { get; }

        Transform HelpButtonsBackground { get; }

        Transform StoreButtonsBackground { get; }

        void SetOffset(int offset);

        void SetParentalControl(bool enable);

        void SetScale(float scale);

        void SetToggleChatButtonIconZRotation(float z);

        void ShowFriendshipNotification();

        void UpdateChatDropDown(ChatButtonType chatButtonType);

        void UpdateHudColors(Color color);
    }
}
