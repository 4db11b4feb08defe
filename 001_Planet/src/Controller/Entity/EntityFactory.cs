/*
 * Creates entity views by resolving interfaces from the Ninject kernel supplied through the
 * Factory base class. Whether each call yields a new instance therefore depends on the kernel's
 * bindings. CreateMapEntity is the main entry: it maps a protocol entity type and a baby flag to
 * one of the private creators. Droppable items, enemies and TNT have their own public methods.
 */
using Ninject;
using Planet.Enums;
using Planet.View.Entity;
using Planet.View.Entity.Mobs;
using Uniject;

namespace Planet.Controller.Entity
{
    public class EntityFactory : Factory, IEntityFactory
    {
        /// <summary>
        /// Passes the kernel to Factory, which exposes it as Kernel for every creator below.
        /// </summary>
        public EntityFactory(Ninject.IKernel kernel)
            : base(kernel)
        {
        }

        public IDroppableItemView CreateDroppableItem()
        {
            return Kernel.Get<IDroppableItemView>();
        }

        public IEnemyView CreateEnemy()
        {
            return Kernel.Get<IEnemyView>();
        }

        /// <summary>
        /// Zombie, cow, sheep, pig, chicken and rabbit honour isBaby. Spider, skeleton, creeper,
        /// slime and the snowball, egg and arrow projectiles ignore it. Any other type returns
        /// null, so callers must handle a null view. Example: COW with isBaby true returns the calf
        /// view.
        /// </summary>
        public IMapEntityView CreateMapEntity(protocol.pMapEntityType type, bool isBaby)
        {
            switch (type)
            {
                case protocol.pMapEntityType.ZOMBIE:
                    return isBaby ? CreateZombieBabyMob() : CreateZombieMob();
                case protocol.pMapEntityType.COW:
                    return isBaby ? CreateCalfMob() : CreateCowMob();
                case protocol.pMapEntityType.SHEEP:
                    return isBaby ? CreateLambMob() : CreateSheepMob();
                case protocol.pMapEntityType.SPIDER:
                    return CreateSpiderMob();
                case protocol.pMapEntityType.PIG:
                    // The cast to IMapEntityView gives the conditional operator a common type for
                    // its two branches.
                    return isBaby ? (IMapEntityView)CreatePigletMob() : CreatePigMob();
				case protocol.pMapEntityType.SKELETON:
					return CreateSkeletonMob ();
                case protocol.pMapEntityType.CREEPER:
                    return CreateCreeperMob();
				case protocol.pMapEntityType.CHICKEN:
					return isBaby ? (IMapEntityView)CreateChickMob() : (IMapEntityView)CreateChickenMob();
                case protocol.pMapEntityType.SLIME:
                    return CreateSlimeMob();
                case protocol.pMapEntityType.RABBIT:
                    return isBaby ? (IMapEntityView)CreateRabbitChildMob() : (IMapEntityView)CreateRabbitMob();
                case protocol.pMapEntityType.SNOWBALL:
                    return CreateSnowballItem();
				case protocol.pMapEntityType.EGG:
					return CreateEggItem();
                case protocol.pMapEntityType.ARROW:
                    return CreateArrowItem();
                default:
                    return null;
            }
        }

		

		/// <summary>
		/// Public, unlike the map-entity creators; TNT is not reachable through CreateMapEntity.
		/// </summary>
		public ITNTItemView CreateTNTItem ()
		{
			return Kernel.Get<ITNTItemView>();
		}

        private IArrowEntityView CreateArrowItem()
        {
            return Kernel.Get<IArrowEntityView>();
        }

		private ICalfMobView CreateCalfMob ()
		{
			return Kernel.Get<ICalfMobView> ();
		}

		private IChickenMobView CreateChickenMob ()
		{
			return Kernel.Get<IChickenMobView> ();
		}

		private IChickMobView CreateChickMob ()
		{
			return Kernel.Get<IChickMobView> ();
		}

		private ICowMobView CreateCowMob ()
		{
			return Kernel.Get<ICowMobView> ();
		}

        private ICreeperMobView CreateCreeperMob()
        {
            return Kernel.Get<ICreeperMobView>();
        }

		private ISkeletonMobView CreateSkeletonMob ()
		{
			return Kernel.Get<ISkeletonMobView> ();
		}

		private ILambMobView CreateLambMob ()
		{
			return Kernel.Get<ILambMobView> ();
		}

		private IPigletMobView CreatePigletMob ()
		{
			return Kernel.Get<IPigletMobView> ();
		}

		private IPigMobView CreatePigMob ()
		{
			return Kernel.Get<IPigMobView> ();
		}

        private IRabbitMobView CreateRabbitMob()
        {
            return Kernel.Get<IRabbitMobView>();
        }

		/// <summary>
		/// Resolves IRabbitChildMobView but returns it as IRabbitMobView, so the rabbit branch in
		/// CreateMapEntity yields the child view when isBaby is true.
		/// </summary>
		private IRabbitMobView CreateRabbitChildMob ()
		{
			return Kernel.Get<IRabbitChildMobView> ();
		}

		private ISheepMobView CreateSheepMob ()
		{
			return Kernel.Get<ISheepMobView> ();
		}

		private ISlimeMobView CreateSlimeMob ()
		{
			return Kernel.Get<ISlimeMobView> ();
		}

		/// <summary>
		/// Snowball, egg and arrow views are produced through CreateMapEntity in the same way as
		/// mobs.
		/// </summary>
		private ISnowballEntityView CreateSnowballItem()
		{
			return Kernel.Get<ISnowballEntityView>();
		}

		private IEggEntityView CreateEggItem()
		{
			return Kernel.Get<IEggEntityView>();
		}

		private ISpiderMobView CreateSpiderMob ()
		{
			return Kernel.Get<ISpiderMobView> ();
		}

        private IZombieBabyMobView CreateZombieBabyMob()
        {
            return Kernel.Get<IZombieBabyMobView>();
        }

        private IZombieMobView CreateZombieMob()
        {
            return Kernel.Get<IZombieMobView>();
        }
    }
}
