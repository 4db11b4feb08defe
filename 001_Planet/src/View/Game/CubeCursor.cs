/*
 * Draws a cube cursor that switches between a plain material and a break material animated through
 * ten atlas frames named break_ followed by an index. The frames are advanced by a
 * System.Timers.Timer, whose ticks arrive off the main thread. Each tick chooses the next frame
 * and posts the texture-offset change to the main thread through IThreadController. Hide, a
 * non-break Show and OnDestroy all leave the timer stopped or untouched, while a break Show
 * restarts it.
 */
using Planet.Controller;
using Planet.Enums.Thread;
using Planet.Model.Atlas;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Game
{
    public class CubeCursor : TestableComponent, ICubeCursor
    {
        private const int SpriteCount = 10;
        /// <summary>
        /// Frame indices run from 0 to 9.
        /// </summary>
        private const int MinBreakTextureIndex = 0, MaxBreakTextureIndex = SpriteCount - 1;
        private readonly IAtlasResources _atlasResources;
        private readonly Material _breakCursorMaterial;
        private readonly Material _cubeCursorMaterial;


        private readonly System.Timers.Timer _timer = new System.Timers.Timer();
        private readonly IThreadController _threadController;

        [Specify] private MeshRenderer _meshRenderer;
        private int _x;

        public CubeCursor([Resource("Prefabs/Map/CubeCursor")] TestableGameObject obj,
            [Resource("Materials/Cursor/BreakCursor")] Material breakCursorMaterial,
            [Resource("Materials/Cursor/CubeCursor")] Material cubeCursorMaterial, IAtlasResources atlasResources,
            IThreadController threadController) : base(obj)
        {
            _atlasResources = atlasResources;
            _threadController = threadController;

            _breakCursorMaterial = breakCursorMaterial;
            _cubeCursorMaterial = cubeCursorMaterial;
            _timer.Elapsed += TimerElapsed;
        }

        public void Hide()
        {
            Enabled = false;
            Stop();
            _x = 0;
        }

        public void Show(bool @break, float breakTime)
        {
            Enabled = true;

            if (@break)
            {
                Stop();
                _x = 0;
                // Setting a sharedMaterial property changes the material asset itself, so every
                // renderer using that material shows the same frame.
                _meshRenderer.sharedMaterial = _breakCursorMaterial;
                // The first frame is applied immediately, and _x moves on to 1 for the first tick.
                var bounds = _atlasResources.GetBlockTextureRect("break_" + _x++);
                _meshRenderer.sharedMaterial.mainTextureOffset = new Vector2(bounds.xMin, bounds.yMin);
                // The break time is split evenly over the frames: a breakTime of 1 second gives a
                // tick every 0.1 s.
                Start(breakTime/SpriteCount);
            }
            else
            {
                _meshRenderer.sharedMaterial = _cubeCursorMaterial;
            }
        }

        private void TimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The clamp keeps the frame name between 0 and 9. Once _x passes 9, the main-thread
            // step resets it to 0, so after ticks for frames 1 to 9 the animation starts again at
            // frame 0.
            var textureRect = _atlasResources.GetBlockTextureRect("break_" + MathU.Clamp(_x++, MinBreakTextureIndex, MaxBreakTextureIndex));
            _threadController.AddTaskToMainThread(
                () =>
                {
                    _meshRenderer.sharedMaterial.mainTextureOffset = new Vector2(textureRect.xMin, textureRect.yMin);
                    if (_x > MaxBreakTextureIndex)
                        _x = 0;
                }, false, TaskType.Default);
        }

        private void Start(float time)
        {
            // Timer intervals are in milliseconds, so 0.1 s becomes 100.
            _timer.Interval = time*1000;
            _timer.Start();
        }

        private void Stop()
        {
            _timer.Stop();
        }

        public override void OnDestroy()
        {
            Stop();
            base.OnDestroy();
        }
    }
}
