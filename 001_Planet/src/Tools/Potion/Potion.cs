/*
 * Registers each potion kind in a shared 32-slot table at the index of its id as it is built.
 * Callers can look a kind up by id and ask whether its effect should act on a given call.
 */
using UnityEngine;

namespace Planet.Tools.Potion
{
    public class Potion
    {
        /// <summary>
        /// Declared before Hunger and Poison, so the array exists when their constructors store
        /// themselves. An id of 32 or more throws IndexOutOfRangeException.
        /// </summary>
        public static readonly Potion[] PotionTypes = new Potion[32];
        
        public static Potion Hunger = new Potion(1).SetColor(new Color(0.48f, 0.53f, 0.21f));
        public static Potion Poison = new Potion(2).SetColor(new Color(0.31f, 0.58f, 0.19f));

        protected Potion(byte id)
        {
            Id = id;
            PotionTypes[id] = this;
        }

        public byte Id { get; private set; }
        public string Name { get; set; }
        public Color Color { get; set; }

        private Potion SetColor(Color color)
        {
            Color = color;
            return this;
        }

        public static Potion GetPotion(byte id)
        {
            for (var i = 0; i < PotionTypes.Length; i++)
            {
                if (PotionTypes[i] != null && id == PotionTypes[i].Id)
                {
                    return PotionTypes[i];
                }
            }

            return null;
        }

        private Potion SetPotionName(string name)
        {
            Name = name;
            return this;
        }

        /// <summary>
        /// Poison acts when duration is a multiple of 25 &gt;&gt; amplifier: amplifier 0 gives
        /// every 25, 1 gives every 12, and 5 or more gives 0, meaning every call. Hunger is always
        /// ready, and any other id never is.
        /// </summary>
        public bool IsReady(int duration, int amplifier)
        {
            if (Id == Poison.Id)
            {
                var k = 25 >> amplifier;
                return k <= 0 || duration%k == 0;
            }

            return Id == Hunger.Id;
        }
    }
}
