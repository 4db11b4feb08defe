/*
 * Touch controls view that declares events matching IJoystick's, adds a sneak click, and exposes
 * the joystick, the jump and sneak button transforms and an array of dead areas.
 */
using System;
using UnityEngine;
using Uniject;

namespace Planet.View.Game.HUD.Controls
{
    public interface ITouchControlsView : IControlsView
    {
        event    Action         JumpButtonClick;
        event    Action<bool>   JumpButtonPress;
        event    Action         SneakButtonClick;
        event    Action<Vector2>    PositionChanged;
        event    Action         Ready;

        Rect[]      DeadAreas { get; }
        IJoystick   Joystick { get; }
        ITransform  JoystickJumpButton { get; }
        ITransform  RightJumpButton { get; }
        ITransform  SneakButtonTransform { get; }

        void                    SetLeftHandMode(bool isLeftHand);
        /// <summary>
        /// Takes separate button and joystick scales, unlike the single value in
        /// IJoystick.SetScale.
        /// </summary>
        void                    SetScale(float buttonsScale, float joysticksScale);       
    }
}
