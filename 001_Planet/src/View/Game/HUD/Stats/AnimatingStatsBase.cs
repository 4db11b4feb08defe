/*
 * Stats row that can play the animation clip named by AnimatingName, which subclasses set.
 * PlayAnimation plays it forward, and RewindAnimation plays it at speed 0.
 */
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Game.HUD.Stats
{
#pragma warning disable 0649
    public class AnimatingStatsBase : StatsViewBase, IAnimatingStatsBase
    {
       [Specify]
        private Animation _animation;
#pragma warning restore 0649

        public AnimatingStatsBase(TestableGameObject obj, string armor) : base(obj, armor)
        {
            _animation.enabled = true;
        }

        protected string AnimatingName { get; set; }

        public void PlayAnimation()
        {
            var state = _animation[AnimatingName];

            // A clip already playing forward is left alone. A clip held at speed 0 by
            // RewindAnimation is restarted forward.
            if (_animation.IsPlaying(AnimatingName) && state.speed > 0f)
            {
                return;
            }

            state.speed = 1f;
            _animation.Play(AnimatingName);
        }

        public void RewindAnimation()
        {
            var state = _animation[AnimatingName];
            // Speed 0 keeps the clip from advancing until PlayAnimation sets the speed back to 1.
            state.speed = 0;
            _animation.Play(AnimatingName);
        }
    }
}
