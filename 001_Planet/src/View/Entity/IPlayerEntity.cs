/*
 * Extends IEntityView with the player's Unity pieces: camera and camera object, audio listener,
 * head, camera position and rotation tweens, and burning, bubble and status particle systems.
 * MoveEntity takes three motion components. NauseaEffect is a settable flag, and Destroy notifies
 * listeners.
 */
using Uniject;
using System;
using UnityEngine;

namespace Planet.View.Entity
{
    public interface IPlayerEntity : IEntityView, ITestableComponent
    {
        bool                NauseaEffect { get; set; }

        TweenPosition       TweenPositionCamera { get; }
        TweenRotation       TweenRotationCamera { get; }

        AudioListener       AudioListener { get; }
        Camera              Camera { get; }
        ParticleSystem      BurningParticle { get; }
        ParticleSystem      BubblesParticle { get; }
        GameObject          Head { get; }
        GameObject          CameraObj { get; }
        ParticleSystem      StatusEffect { get; }
        
        void                MoveEntity(float motionX, float motionY, float motionZ);
        event Action        Destroy;
    }
}
