using System;
using System.Collections.Generic;
using System.Text;
using protocol;

namespace Planet.Model.StatusEffects
{
    /// <summary>
    /// One active status effect as the server reported it: its type and level, how many ticks it
    /// had left, and the game tick at which that was reported. The time left is counted down from
    /// CurrentTicks, which the windows set from the game clock.
    /// </summary>
    public class StatusEffect : IComparable<StatusEffect>
    {
        /// <summary>
        /// Game ticks in one second.
        /// </summary>
        public const int TicksPerSecond = 20;

        private const string LocalizationSection = "StatusEffects";
        private const string IconPrefix = "effect_";

        /// <summary>
        /// Effect types that harm the player, by their name in lower case without separators; every
        /// other effect counts as positive.
        /// </summary>
        private static readonly HashSet<string> NegativeEffects = new HashSet<string>
        {
            "hunger",
            "poison",
            "foodpoisoning",
            "nausea",
            "weakness",
            "slowness",
            "instantdamage",
            "blindness",
            "wither"
        };

        private static readonly string[] LevelNumerals = { "I", "II", "III", "IV", "V", "VI", "VII", "VIII", "IX", "X" };

        public StatusEffect(int level, int ticksLeft, pStatusEffectType type, long startActivateTime)
        {
            Level = level;
            TicksLeft = ticksLeft;
            Type = type;
            StartActivateTime = startActivateTime;
            CurrentTicks = startActivateTime;
            Key = ToKey(type.ToString());
            Positive = !NegativeEffects.Contains(Key.ToLowerInvariant());
        }

        public pStatusEffectType Type { get; private set; }

        /// <summary>
        /// The server's level: 0 is the first level.
        /// </summary>
        public int Level { get; private set; }

        /// <summary>
        /// Ticks the effect had left when it was reported.
        /// </summary>
        public int TicksLeft { get; private set; }

        /// <summary>
        /// The game tick at which the effect was reported.
        /// </summary>
        public long StartActivateTime { get; private set; }

        /// <summary>
        /// The game tick the time left is counted to.
        /// </summary>
        public long CurrentTicks { get; set; }

        public bool Positive { get; private set; }

        /// <summary>
        /// The effect's name in the "StatusEffects" texts, e.g. "WaterBreathing".
        /// </summary>
        public string Key { get; private set; }

        /// <summary>
        /// The sprite that shows the effect, e.g. "effect_waterbreathing".
        /// </summary>
        public string IconName
        {
            get { return IconPrefix + Key.ToLowerInvariant(); }
        }

        /// <summary>
        /// The localized name, with the level from the second level on, e.g. "Poison II".
        /// </summary>
        public string DisplayName
        {
            get
            {
                var name = LangResources.Get(Key, LocalizationSection);
                if (Level <= 0)
                {
                    return name;
                }

                return name + " " + (Level < LevelNumerals.Length ? LevelNumerals[Level] : (Level + 1).ToString());
            }
        }

        /// <summary>
        /// Ticks left at CurrentTicks; never below 0 once the effect has run out.
        /// </summary>
        public long TicksRemaining
        {
            get { return Math.Max(0L, StartActivateTime + TicksLeft - CurrentTicks); }
        }

        /// <summary>
        /// The time left as minutes and seconds, e.g. "1:05"; "0:00" once the effect has run out.
        /// </summary>
        public string Time
        {
            get
            {
                var seconds = TicksRemaining / TicksPerSecond;
                return string.Format("{0}:{1:00}", seconds / 60, seconds % 60);
            }
        }

        /// <summary>
        /// Orders positive effects before negative ones, then by type.
        /// </summary>
        public int CompareTo(StatusEffect other)
        {
            if (other == null)
            {
                return -1;
            }

            if (Positive != other.Positive)
            {
                return Positive ? -1 : 1;
            }

            return ((int)Type).CompareTo((int)other.Type);
        }

        public override string ToString()
        {
            return string.Format("{0} level: {1} ticksLeft: {2} start: {3}", Type, Level, TicksLeft, StartActivateTime);
        }

        /// <summary>
        /// Turns an enum name such as "WATER_BREATHING" or "WaterBreathing" into "WaterBreathing".
        /// </summary>
        private static string ToKey(string typeName)
        {
            if (typeName.IndexOf('_') < 0 && typeName.ToUpperInvariant() != typeName)
            {
                return typeName;
            }

            var builder = new StringBuilder(typeName.Length);
            foreach (var part in typeName.Split('_'))
            {
                if (part.Length == 0)
                {
                    continue;
                }

                builder.Append(char.ToUpperInvariant(part[0]));
                builder.Append(part.Substring(1).ToLowerInvariant());
            }

            return builder.ToString();
        }
    }
}
