namespace Planet.Model.Environment
{
    using UnityEngine;

    /// <summary>
    /// Класс, описывающий модель визуализации.
    /// </summary>
    public class Render : IRender
    {
        /// <summary>
        /// Конструктор.
        /// </summary>
        public Render()
        { }

        /// <summary>
        /// Включена ли туманность.
        /// </summary>
        public bool Fog
        {
            get
            {
                // Wraps global RenderSettings, so every Render instance reads and writes the same
                // scene-wide fog.
                return RenderSettings.fog;
            }

            set
            {
                RenderSettings.fog = value;
            }
        }

        /// <summary>
        /// Дистанция от камеры до точки, где заканчивается туманность.
        /// </summary>
        public float FogEndDistance
        {
            get
            {
                return RenderSettings.fogEndDistance;
            }

            set
            {
                // Fog end should be greater than fog start for the linear fog range to make sense.
                RenderSettings.fogEndDistance = value;
            }
        }

        /// <summary>
        /// Дистанция от камеры до точки, где начинается туманность.
        /// </summary>
        public float FogStartDistance
        {
            get
            {
                return RenderSettings.fogStartDistance;
            }

            set
            {
                RenderSettings.fogStartDistance = value;
            }
        }

        /// <summary>
        /// Цвет туманности.
        /// </summary>
        public Color32 FogColor
        {
            get
            {
                return RenderSettings.fogColor;
            }

            set
            {
                // Color32 is converted implicitly to Color when assigned to RenderSettings.
                RenderSettings.fogColor = value;
            }
        }
    }
}
