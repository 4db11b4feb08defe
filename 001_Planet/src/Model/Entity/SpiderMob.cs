namespace Planet.Model.Entity
{
    using Enums;
    using Map;

    /// <summary>
    /// Класс описывающий модель Паука.
    /// </summary>
    public class SpiderMob : HostileMob, ISpiderMob
    {
        /// <summary>
        /// Конструктор.
        /// <param name="map"> Карта, на которой находится моб. </param>
        /// </summary>
        public SpiderMob(IMap map) : base(map) { }

        /// <summary>
        /// Высота.
        /// </summary>
        public override float Height
        {
            get
            {
                // Equal height and width make the spider's box a 0.9 by 0.9 square in side view.
                return 0.9f;
            }
        }

        /// <summary>
        /// Ширина.
        /// </summary>
        public override float Width
        {
            get
            {
                return 0.9f;
            }
        }

        /// <summary>
        /// Тип моба.
        /// </summary>
        public override MobType Type
        {
            get
            {
                // Each mob reports its own MobType, and other code relies on that value to tell
                // mobs apart.
                return MobType.Spider;
            }
        }

        /// <summary>
        /// Имя моба.
        /// </summary>
        public override string Name
        {
            get
            {
                return LangResources.Mobs.Spider;
            }
        }
    }
}
