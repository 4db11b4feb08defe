/*
 * Base class for rows of stat icons. The constructor collects the child sprites by the index in
 * their names. SetScale sizes and spaces them to fit a given width, and SetValue fills them left
 * to right in half units as full, half and empty sprites built from SpritePrefix.
 */
using Planet.Tools.Extensions;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Game.HUD.Stats
{
    public abstract class StatsViewBase : View, IStatsViewBase
    {
        protected const int DistanceFromHotbar = 6;
#pragma warning disable 0649
        [Specify]
        private UISprite[] _sprites;
        [Specify]
        private UIWidget _widget;
#pragma warning restore 0649

        protected StatsViewBase(TestableGameObject obj, string spritePrefix) : base(obj)
        {
            SpritePrefix = spritePrefix;
            // Each sprite goes in the slot given by its numeric name. A sprite with a non-numeric
            // name leaves a null slot, and a number outside the array throws.
            Sprites = new UISprite[_sprites.Length];

            foreach (var sprite in _sprites)
            {
                int index;

                if (int.TryParse(sprite.name, out index))
                {
                    Sprites[index] = sprite;
                }
            }

            // Any change to the widget invalidates the Widget property's widget.
            _widget.onChange += () => Widget.Invalidate(true);
        }

        protected string SpritePrefix { get;  set; }
        protected UISprite[] Sprites { get; set; }

        public UISprite FirstSprite { get { return Sprites[0]; } }
        public UIWidget Widget { get { return _widget; } }
        public int CurrentValue { get; protected set; }

        public virtual void SetScale(int freeSize)
        {
            // One pixel separates neighbouring sprites. For example, freeSize 109 with 10 sprites
            // gives (109 - 9) / 10 = 10. The sprites sit at x = 5, 16 and so on, and the last at
            // 104, so the width is 104 + 5 = 109.
            var spriteSize = (int)((freeSize - (Sprites.Length - 1)) / (1f * Sprites.Length));
            var halfSpriteSize = spriteSize * 0.5f;

            for (var i = 0; i < Sprites.Length; i++)
            {
                var s = Sprites[i];
                s.height = s.width = spriteSize;
                s.transform.localPosition = new Vector2((i + 0.5f) * spriteSize + i, halfSpriteSize);
            }

            _widget.height = spriteSize;
            _widget.width = (Sprites[Sprites.Length - 1].transform.localPosition.x + halfSpriteSize).CeilToInt();
        }

        public virtual void SetValue(int val)
        {
            SetValue(val, SpritePrefix + "-full", SpritePrefix + "-half", SpritePrefix + "-empty");
        }

        protected virtual void SetValue(int val, string fullName, string halfName, string emptyName)
        {
            CurrentValue = val;
            // The value counts half sprites: 7 gives 3 full, 1 half and the rest empty.
            // CurrentValue keeps the unclamped value.
            val = val.Clamp(0, Sprites.Length * 2);

            var i = 0;

            for (; i < val >> 1; i++)
            {
                Sprites[i].spriteName = fullName;
            }

            if (val % 2 != 0)
            {
                Sprites[i++].spriteName = halfName;
            }

            for (; i < Sprites.Length; i++)
            {
                Sprites[i].spriteName = emptyName;
            }
        }
    }
}
