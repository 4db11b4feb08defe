/*
 * On-screen joystick contract. It raises Vector2 position changes, jump clicks, jump press state
 * and Ready. It exposes its dead area, jump button, position, size and transform. It accepts an
 * exclusion Rect, handedness, offset and scale, and Stop halts it.
 */
using UnityEngine;
using Uniject;
using System;

namespace Planet.View.Game.HUD.Controls
{
    public interface IJoystick : ITestableComponent
    {
        event    Action         JumpButtonClicked;
        event    Action<bool>   JumpButtonPressed;
        event    Action<Vector2>    PositionChanged;
        event    Action         Ready;

        Rect        DeadArea { get; }
        Transform   JumpButton { get; }
        Vector2     Position { get; }
        Vector2     Size { get; }
        ITransform  Transform { get; }
        bool        Visible { get; set; }

        /// <summary>
        /// Takes a single Rect, whereas ITouchControlsView exposes several as DeadAreas.
        /// </summary>
        void            SetExclusionArea(Rect last);
        void            SetLeftHandMode(bool isLeftHand);
        void            SetOffset(int offset);
        void            SetScale(float scale);

        void            Stop();
    }
}
