namespace Planet.Model.Entity
{
    using Enums;
    using Map;

    /// <summary>
    /// Класс описывающий модель Слизня.
    /// </summary>
    public class SlimeMob : HostileMob, ISlimeMob
    {
        /// <summary>
        /// Stays 0 until Initialize is called, so Width and Height read 0 before that.
        /// </summary>
        private float _size;
        
        /// <summary>
        /// Конструктор.
        /// <param name="map"> Карта, на которой находится моб. </param>
        /// </summary>
        public SlimeMob(IMap map) : base(map) { }

        /// <summary>
        /// Ширина.
        /// </summary>
        public override float Width 
        {
            get
            {
                return _size;
            }
        }

        /// <summary>
        /// Высота.
        /// </summary>
        public override float Height
        {
            get
            {
                return _size;
            }
        }

        /// <summary>
        /// Тип моба.
        /// </summary>
        public override MobType Type
        {
            get
            {
                return MobType.Slime;
            }
        }

        /// <summary>
        /// Имя моба.
        /// </summary>
        public override string Name
        {
            get
            {
                return LangResources.Mobs.Slime;
            }
        }

        /// <summary>
        /// Размер слизня.
        /// <param name="size"> Размер. </param>
        /// </summary>
        public void Initialize(int size)
        {
            // Maps the size code to a cube edge: 1 gives 0.5, 2 gives 1.0, and any other value,
            // including 0 or negatives, gives 2.0.
            switch (size)
            {
                case 1:
                    _size = 0.5f;
                    break;

                case 2:
                    _size = 1f;
                    break;

                default:
                    _size = 2f;
                    break;

            }

            // HalfWidth is set only here, so it stays stale until Initialize runs; for size 2 it
            // is 1.0 * 0.5 = 0.5.
            HalfWidth = _size * 0.5f;
        }
    }
}
