/*
 * A pooled HUD item that shows a stat icon and a background whose fill shrinks from full to empty
 * between two ticks. Initialize sets that range and resets the fill, Update is fed the current
 * tick, and the pool hooks toggle Enabled.
 */
using Planet.Enums.View;
using Planet.Tools.Pool;
using Planet.View.Game.Shared;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Shared.MiscStatsItem
{
    internal class MiscStatsItem : RuntimeInstantiatedItem, IMiscStatsItem
    {
        [Specify("Icon")] private UISprite _icon;

        [Specify] private UISprite _background;

        private long _initializationTick;
        private double _tillTick;

        public MiscStatsItem([Resource("Prefabs/View/Game/HUD/MiscStatsItem")] TestableGameObject obj) : base(obj)
        {
        }

        public void Initialize(ITransform parent, MiscStatsType type, long initializationTick, long tillTick)
        {
            _initializationTick = initializationTick;
            _tillTick = tillTick;

            _icon.spriteName = string.Format("{0}Icon", type);

            Initialize(parent, type.ToString());
            _background.fillAmount = 1;
        }

        public void Update(long currentTick)
        {
            // _tillTick is a double, so the division is floating point. With ticks 100 to 200,
            // tick 150 gives 1 - 50/100 = 0.5.
            _background.fillAmount = (float)(1 - (currentTick - _initializationTick)/(_tillTick - _initializationTick));
        }

        public void OnGetFromPool()
        {
            Enabled = true;
        }

        public void OnPutToPool()
        {
            Enabled = false;
        }
    }
}
