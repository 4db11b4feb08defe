using Planet.Controller;
using Planet.Controller.Audio;
using Planet.Controller.Entity;
using Planet.Controller.Environment;
using Planet.Model.Entity;
using Planet.Model.Environment;
using Planet.Model.Map;
using Planet.Service.Friendship;
using Planet.Service.Network;
using Planet.Tools;
using Planet.View.Entity;
using protocol;
using System.Timers;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;
using UnityEngine;
using Vector3 = UnityEngine.Vector3;

namespace Planet.Service.EntityPool
{
    /// <summary>
    /// Creative entity pool service.
    /// </summary>
    public class CreativeEntityPoolService : EntityPoolService, ICreativeEntityPoolService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Planet.Service.EntityPool.CreativeEntityPoolService"/> class.
        /// </summary>
        /// <param name="obj">Object.</param>
        /// <param name="entityFactory">Entity factory.</param>
        /// <param name="processEventService">Process event service.</param>
        /// <param name="environmentController">Environment controller.</param>
        /// <param name="playerController">Player controller.</param>
        /// <param name="threadController">Thread controller.</param>
        /// <param name="audioController">Audio controller.</param>
        /// <param name="map">Map.</param>
        /// <param name="render">Render.</param>
        /// <param name="friendshipService">Friendship service.</param>
        public CreativeEntityPoolService(
            [Resource("Prefabs/Entity/Entities", Name = "Entities", DontCreateDuplicates = true)] TestableGameObject obj,
            IEntityFactory entityFactory,
            IProcessEventService processEventService,
            IEnvironmentController environmentController,
            IPlayerController playerController,
            IThreadController threadController,
            IAudioController audioController,
            IMap map,
            IRender render,
            IFriendshipService friendshipService)
            : base(obj, entityFactory, processEventService, environmentController, playerController,
            threadController, audioController, map, render, friendshipService)
        {

        }
    }
}
