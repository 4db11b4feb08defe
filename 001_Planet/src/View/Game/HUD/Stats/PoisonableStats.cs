/*
 * Poisonable stats row that builds sprite names from the prefix. The highlighted and poisoned
 * flags add "-hl" and then "-poisoned" to the full and half names, for example
 * "life-full-hl-poisoned". The empty name never gets a suffix.
 */
using Uniject;
using UnityEngine;

namespace Planet.View.Game.HUD.Stats
{
    public abstract class PoisonableStats : AnimatingStatsBase, IPoisonableStatsBase
    {
        protected bool IsPoisoned;

        protected PoisonableStats(TestableGameObject obj, string spritePrefix)
            : base(obj, spritePrefix)
        {
        }

        public void SetValue(int val, bool highLighted, bool isPoisoned = false)
        {
            IsPoisoned = isPoisoned;
            string full = SpritePrefix + "-full";
            string half = SpritePrefix + "-half";

            if (highLighted)
            {
                full += "-hl";
                half += "-hl";
            }

            if (IsPoisoned)
            {
                full += "-poisoned";
                half += "-poisoned";
            }

            SetValue(val, full, half, SpritePrefix + "-empty");
        }
    }
}
