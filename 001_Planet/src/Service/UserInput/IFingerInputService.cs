using System;
using System.Collections.Generic;
using UnityEngine;

namespace Planet.Service.UserInput
{
    /// <summary>
    /// Turns finger (or pointer) input on the game screen into block and camera gestures: a tap
    /// builds, a hold digs, a drag looks around. Touches inside dead areas belong to the HUD.
    /// </summary>
    public interface IFingerInputService
    {
        /// <summary>
        /// true when a finger goes down on a block, false when that finger leaves it.
        /// </summary>
        event Action<bool, Vector2> Select;

        event Action<Vector2> Build;

        event Action<Vector2> DigStart;

        /// <summary>
        /// Raised every frame of a hold after DigStart.
        /// </summary>
        event Action<Vector2, DigEventArgs> Dig;

        event Action DigStop;

        event Action<Vector2> DragBegin;

        event Action<Vector2> DragMove;

        event Action<Vector2> DragEnd;

        /// <summary>
        /// A block was dug out after elapsedTime seconds; a held finger starts on the next block.
        /// </summary>
        void FinishDig(float elapsedTime);

        /// <summary>
        /// Screen areas of the on-screen controls.
        /// </summary>
        void SetControlsDeadAreas(IEnumerable<Rect> rects);

        /// <summary>
        /// Screen areas of the HUD; the last one is the chat drop-down's.
        /// </summary>
        void SetDeadAreas(List<Rect> rects);

        void SetChatDeadAreaEnabled(bool state);

        void SetIsNewBlockSelected(bool isNewBlock);

        /// <summary>
        /// In using mode (food, bow) a hold uses the item instead of digging.
        /// </summary>
        void SetUsingMode(bool isUsing = false);
    }
}
