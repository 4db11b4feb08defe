/*
 * Turns a damage-type string into localized text from the DamageType table: the raw type is the
 * key for DeathMessage, and the same type prefixed with DEATH_ is the key for PlayerDeadMessage.
 */
using Planet.Tools;

namespace Planet.Model.DamageSource
{
    public class DamageSource : IDamageSource
    {
        private readonly string _damageType;

        public DamageSource(string damageType)
        {
            _damageType = damageType;
        }

        public string DeathMessage
        {
            get
            {
                return LanguageWrapper.Get(_damageType, "DamageType");
            }
        }

        public string PlayerDeadMessage
        {
            get
            {
                return LanguageWrapper.Get("DEATH_" + _damageType, "DamageType");
            }
        }
    }
}
