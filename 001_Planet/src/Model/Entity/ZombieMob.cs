namespace Planet.Model.Entity
{
    using Enums;
    using Map;

    /// <summary>
    /// Класс описывающий модель Моба - Зомби.
    /// </summary>
    public class ZombieMob : HostileMob, IZombieMob
    {
        /// <summary>
        /// Конструктор.
        /// <param name="map"> Карта, на которой находится сконструированный объект. </param>
        /// </summary>
        public ZombieMob(IMap map) : base(map)
        {
        }

        /// <summary>
        /// Высота.
        /// </summary>
        public override float Height
        {
            get
            {
                // Overridden by ZombieBabyMob, so any change here does not carry over to the baby.
                return 1.95f;  
            }
        }

        /// <summary>
        /// Длина.
        /// </summary>
        public override float Width
        {
            get
            {
                // Full width; the baby subclass halves it to 0.3.
                return 0.6f;  
            }
        }

        /// <summary>
        /// Тип Зомби.
        /// </summary>
        public override MobType Type
        {
            get
            {
                return MobType.Zombie;
            }
        }

        /// <summary>
        /// Имя Зомби.
        /// </summary>
        public override string Name 
        {
            get
            {
                return LangResources.Mobs.Zombie;
            }
        }
    }
}
