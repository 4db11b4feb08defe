/*
 * Declares the system message window view contract, extending the shared on-screen message window
 * base.
 */
using Planet.View.Game.HUD;
using Uniject;
using Planet.View.Shared.OnScreenMessage;
using UnityEngine;

namespace Planet.View.Game.HUD.OnScreenMessagesWindow.SystemMessagesWindowView
{
    interface ISystemMessagesWindowView : IOnScreenMessagesWindowViewBase
    {
        void Clear();
        void Initialize(int maxMessagesCount, int maxLinesCount, int showTimeInSecs, UIWidget.Pivot pivot, UIWidget hotbarWidget);
        /// <summary>
        /// Takes a Transform rather than a number, unlike the integer offset setters of the other
        /// HUD views.
        /// </summary>
        void SetVerticalOffset(Transform verticalOffset);
    }
}
