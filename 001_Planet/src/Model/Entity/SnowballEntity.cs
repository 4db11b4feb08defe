namespace Planet.Model.Entity
{
    using Map;

    /// <summary>
    /// Класс описывающий модель Снежка.
    /// </summary>
    public class SnowballEntity : MapEntity, ISnowballEntity
    {
        /// <summary>
        /// Конструктор.
        /// <param name="map"> Карта, на которой находится снежок. </param>
        /// </summary>
        public SnowballEntity(IMap map) : base(map) { }
    }
}
