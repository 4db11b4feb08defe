namespace Planet.Model.Entity
{
    using Enums;
    using Map;

    /// <summary>
    /// Класс описывающий модель Моба - Зомби-Ребенка.
    /// </summary>
    public class ZombieBabyMob : ZombieMob, IZombieBabyMob
    {
        /// <summary>
        /// Конструктор.
        /// <param name="map"> Карта, на которой находится сконструированный объект. </param>
        /// </summary>
        public ZombieBabyMob(IMap map) : base(map)
        {
        }

        /// <summary>
        /// Длина маленького Зомби.
        /// </summary>
        public override float Width
        {
            get
            {
                // Half of the adult zombie width of 0.6.
                return 0.3f;
            }
        }

        /// <summary>
        /// Высота маленького Зомби.
        /// </summary>
        public override float Height
        {
            get
            {
                // Half of the adult zombie height of 1.95.
                return 0.975f; 
            }
        }

        /// <summary>
        /// Тип маленького Зомби.
        /// </summary>
        public override MobType Type
        {
            get
            {
                return MobType.ZombieBaby;
            }
        }

        /// <summary>
        /// Имя маленького Зомби.
        /// </summary>
        public override string Name 
        {
            get
            {
                // Shares the adult zombie's name; only the Type property tells the two apart.
                return LangResources.Mobs.Zombie;
            }
        }
    }
}
