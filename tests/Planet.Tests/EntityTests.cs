// Tests of the entities the server reports: mobs shown through the survival pool, and a hit on a
// mob sent to the server as an action.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Ninject;
using Planet.Controller.Entity;
using Planet.Controller.Environment;
using Planet.Controller.Game;
using Planet.Enums;
using Planet.Model.Entity;
using Planet.Model.Map;
using Planet.Model.Options;
using Planet.Service.EntityPool;
using Planet.Service.Network;
using Planet.Service.Survival;
using Planet.Tools.Map;
using Planet.View.Entity;
using Planet.View.Entity.Mobs;
using protocol;
using UnityEngine;
using Uniject.Impl;
using Xunit;
using Stand = Planet.Tests.NetworkTests.Stand;

namespace Planet.Tests
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel. This matters because the engine loop
    /// and the scene roots are static and shared.
    /// </summary>
    [Collection("Engine")]
    public class EntityTests : IDisposable
    {
        private readonly ProcessEventService _processEventService = new ProcessEventService();
        private readonly IMap _map;

        public EntityTests()
        {
            // This reset and the one in Dispose keep game objects left by one test out of the
            // next.
            EngineLoop.Reset();
            // Every chunk is loaded and lets both kinds of mobs be attacked.
            IChunk chunk = Stand.Of<IChunk>(s => s.Values["AttackMobsAllowed"] = (byte)255);
            _map = Stand.Of<IMap>(s =>
            {
                s.Values["GetChunk"] = chunk;
                s.Values["IsChunkPresent"] = true;
            });
        }

        public void Dispose()
        {
            EngineLoop.Reset();
        }

        [Fact]
        public void MapEntityUpdateShowsMobOfItsKindAndRemovalReleasesIt()
        {
            SurvivalEntityPoolService pool = NewSurvivalPool();

            // Both updates name the cow type. Only the second sets mature_at (see Update), and
            // that alone must make it show as a calf.
            _processEventService.ProcessMapEntityUpdatedEvent(Update(-11, pMapEntityType.COW, young: false));
            _processEventService.ProcessMapEntityUpdatedEvent(Update(-12, pMapEntityType.COW, young: true));

            IMapEntityView cow = pool.MapEntityPool[-11];
            IMapEntityView calf = pool.MapEntityPool[-12];
            Assert.IsAssignableFrom<ICowMobView>(cow);
            Assert.False(cow is ICalfMobView);
            Assert.IsAssignableFrom<ICalfMobView>(calf);
            Assert.Equal(MobType.Cow, ((IMobEntityView)cow).Mob.Type);
            Assert.Equal(-11, cow.MapEntity.Id);
            // MapEntities groups views in lists, so it is flattened before the check.
            Assert.Contains(cow, pool.MapEntities.Values.SelectMany(v => v));

            _processEventService.ProcessMapEntityRemovedEvent(-11);

            Assert.False(pool.MapEntityPool.ContainsKey(-11));
            Assert.DoesNotContain(cow, pool.MapEntities.Values.SelectMany(v => v));
            // Removal destroys only the view of the removed id. The calf, added in the same way,
            // must stay alive.
            Assert.True(cow.IsDestroyed);
            Assert.False(calf.IsDestroyed);
        }

        [Fact]
        public void HitOnMobReachesTheServerAction()
        {
            SurvivalEntityPoolService pool = NewSurvivalPool();
            _processEventService.ProcessMapEntityUpdatedEvent(Update(-21, pMapEntityType.ZOMBIE, young: false));
            var zombie = (ILivingMapEntity)pool.MapEntityPool[-21].MapEntity;

            Recorder actions = Recorder.Of<IProcessActionService>(out IProcessActionService processActionService);
            // The tap's ray meets the zombie.
            IEntityInteractionService interaction = Stand.Of<IEntityInteractionService>(s => s.Values["FindEntityInteraction"] = zombie);
            object controller = NewSurvivalGameProcessController(pool, processActionService, interaction);

            // The method is non-public and is found by name. If it is renamed, check is null and
            // Invoke throws. The argument array must match its parameters in count and type.
            MethodInfo check = typeof(SurvivalGameProcessController).GetMethod("CheckOnEntityClicked", BindingFlags.Instance | BindingFlags.NonPublic);
            check.Invoke(controller, new object[] { new Vector2(100, 100), true });

            // Single fails on zero hits and on more than one.
            object[] hit = Assert.Single(actions.Calls, c => c.Key == nameof(IProcessActionService.HitEntityAction)).Value;
            // The id arrives boxed as a long. The expected value must be -21L, because an int -21
            // does not equal a boxed long.
            Assert.Equal(-21L, hit[0]);
            Assert.Equal(zombie.ServerChunkPosition, hit[1]);
        }

        private SurvivalEntityPoolService NewSurvivalPool()
        {
            var kernel = new StandardKernel(new UnijectModule());
            kernel.Bind<ISetupProtocolSettings>().ToConstant(Stand.Of<ISetupProtocolSettings>(s => s.Values["MinTimeBetweenMoveActionInSeconds"] = 0.05f));
            // Each mob gets the test map, whose chunk is present and allows attacking mobs.
            kernel.Bind<ICowMob>().ToMethod(_ => new CowMob(_map));
            kernel.Bind<ICalfMob>().ToMethod(_ => new CalfMob(_map));
            kernel.Bind<IZombieMob>().ToMethod(_ => new ZombieMob(_map));
            kernel.Bind<ICowMobView>().To<CowMobView>();
            kernel.Bind<ICalfMobView>().To<CalfMobView>();
            kernel.Bind<IZombieMobView>().To<ZombieMobView>();

            var entityFactory = new EntityFactory(kernel);
            IEnvironmentController environment = Stand.Of<IEnvironmentController>(s =>
            {
                s.Values["GetBlockLightLevel"] = (byte)15;
                s.Values["LightLevelToColor"] = Color.white;
            });
            // The droppable item and map entity pools are passed into the survival pool below.
            // They must share the same event service and factory so that one update reaches them
            // all.
            var droppableItems = new DroppableItemPoolService(Holder("Scripts"), Stand.Of<IPlayerController>(), _processEventService,
                environment, entityFactory, Stand.Of<Planet.Model.Map.Item.IItemStackFactory>(), Stand.Of<Planet.Model.Atlas.IAtlasResources>(),
                Stand.Of<Planet.Model.Map.Block.Builder.IItemBuilder>());
            var mapEntities = new MapEntityPoolService(Holder("Scripts"), _processEventService, environment, entityFactory);
            var pool = new SurvivalEntityPoolService(Holder("Entities"), entityFactory, _processEventService, environment,
                Stand.Of<IPlayerController>(s => s.Values["Id"] = 1L), Stand.Of<Planet.Controller.IThreadController>(),
                Stand.Of<Planet.Controller.Audio.IAudioController>(), _map, Stand.Of<Planet.Model.Environment.IRender>(),
                Stand.Of<Planet.Service.Friendship.IFriendshipService>(), droppableItems, mapEntities);
            // Initialize runs before renderers are enabled. The test then sends updates only after
            // both steps.
            pool.Initialize();
            pool.EnableEntityRenderers(true);
            return pool;
        }

        /// <summary>
        /// The survival game process with stand-ins for everything but the pool, the actions and
        /// the interaction service.
        /// </summary>
        private object NewSurvivalGameProcessController(IEntityPoolService pool, IProcessActionService actions, IEntityInteractionService interaction)
        {
            // Single throws if the controller ever has more than one public constructor.
            ConstructorInfo constructor = typeof(SurvivalGameProcessController).GetConstructors().Single();
            MethodInfo of = typeof(Stand).GetMethod(nameof(Stand.Of));
            object[] arguments = constructor.GetParameters().Select(p =>
            {
                if (p.ParameterType == typeof(IEntityPoolService)) return pool;
                if (p.ParameterType == typeof(IProcessActionService)) return actions;
                if (p.ParameterType == typeof(IProcessEventService)) return _processEventService;
                if (p.ParameterType == typeof(IEntityInteractionService)) return interaction;
                if (p.ParameterType == typeof(IMap)) return _map;
                return of.MakeGenericMethod(p.ParameterType).Invoke(null, new object[] { null });
            }).ToArray();
            return constructor.Invoke(arguments);
        }

        private static UnityGameObject Holder(string name)
        {
            return new UnityGameObject(new GameObject(name));
        }

        private static pMapEntityUpdatedEvent Update(long id, pMapEntityType type, bool young)
        {
            var entity = new pMapEntity
            {
                entity_id = id,
                type = type,
                position = new pMapPosition { chunk_position = new pChunkPosition { x = 0, z = 0 }, x = 5.5f, y = 70f, z = 5.5f },
            };
            // mature_at is left at its default for grown mobs. Only young ones get a value.
            if (young)
                entity.mature_at = 1000;
            return new pMapEntityUpdatedEvent { entity = entity };
        }

        /// <summary>
        /// Records the calls made on an interface; every call returns the default of its type.
        /// </summary>
        public class Recorder : DispatchProxy
        {
            public readonly List<KeyValuePair<string, object[]>> Calls = new List<KeyValuePair<string, object[]>>();

            public static Recorder Of<T>(out T proxy) where T : class
            {
                proxy = Create<T, Recorder>();
                // The generated proxy derives from Recorder, so the cast through object always
                // succeeds.
                return (Recorder)(object)proxy;
            }

            protected override object Invoke(MethodInfo method, object[] args)
            {
                // The lock keeps calls from other threads from corrupting the list. Readers in the
                // tests read it only after the calls are made.
                lock (Calls)
                    Calls.Add(new KeyValuePair<string, object[]>(method.Name, args));
                Type type = method.ReturnType;
                // Value types get their default, so an int gives 0. Every reference return,
                // including a Task, gets null, and awaiting that null would throw.
                return type != typeof(void) && type.IsValueType ? Activator.CreateInstance(type) : null;
            }
        }
    }
}
