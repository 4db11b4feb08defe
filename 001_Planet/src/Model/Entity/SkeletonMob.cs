namespace Planet.Model.Entity
{
    using Enums;
    using Map;

    /// <summary>
    /// Класс описывающий модель Скелета.
    /// </summary>
    public class SkeletonMob : MobEntity, ISkeletonMob
    {
        /// <summary>
        /// Конструктор.
        /// <param name="map"> Карта, на которой находится моб. </param>
        /// </summary>
        public SkeletonMob(IMap map) : base(map)
        {
        }
        
        /// <summary>
        /// Высота Скелета.
        /// </summary>
        public override float Height
        {
            get
            {
                // Height in world units; base-class collision and spawn checks read it, so it
                // should stay consistent with Width.
                return 1.99f;  
            }
        }

        /// <summary>
        /// Ширина Скелета.
        /// </summary>
        public override float Width
        {
            get
            {
                // Width is the full footprint; a value of 0.6 gives a half width of 0.3 on each
                // side of the centre.
                return 0.6f;
            }
        }

        /// <summary>
        /// Тип моба.
        /// </summary>
        public override MobType Type
        {
            get
            {
                return MobType.Skeleton;
            }
        }

        /// <summary>
        /// Имя моба.
        /// </summary>
        public override string Name 
        {
            get
            {
                return LangResources.Mobs.Skeleton;
            }
        }
    }
}
