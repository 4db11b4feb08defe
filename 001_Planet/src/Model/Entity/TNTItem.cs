namespace Planet.Model.Entity
{
    using Map;

    /// <summary>
    /// Класс - модель Динамита.
    /// </summary>
    public class TNTItem : MapEntity, ITNTItem
    {
        /// <summary>
        /// Конструктор.
        /// <param name="map"> Карта, на которой находится модель Динамита. </param>
        /// </summary>
        public TNTItem(IMap map) : base(map) { }
    }
}
