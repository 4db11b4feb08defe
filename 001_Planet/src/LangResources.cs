using Planet.Enums.Store;

namespace Planet
{
    /// <summary>
    /// The text sections as code under the Planet namespace reads them (LangResources.Section.Key),
    /// and <see cref="Get"/> for texts chosen at run time. Each section here is the section of the
    /// namespace Planet.Enums.LangResources, which code that imports that namespace reads directly.
    /// </summary>
    public static class LangResources
    {
        /// <summary>
        /// The text of <paramref name="key"/> in <paramref name="section"/> in the current language.
        /// </summary>
        public static string Get(string key, string section)
        {
            return Enums.LangResources.LangTable.Get(key, section);
        }

        /// <summary>
        /// The name of a reward task in the store, from the "RewardTasks" section.
        /// </summary>
        public static string GetResourceByRewardStoreItemType(RewardStoreItemType type)
        {
            return Get(type.ToString(), "RewardTasks");
        }

        public sealed class ActionErrors : Enums.LangResources.ActionErrors
        {
            private ActionErrors()
            {
            }
        }

        public sealed class Blocks : Enums.LangResources.Blocks
        {
            private Blocks()
            {
            }
        }

        public sealed class Brewing : Enums.LangResources.Brewing
        {
            private Brewing()
            {
            }
        }

        public sealed class ChunkRent : Enums.LangResources.ChunkRent
        {
            private ChunkRent()
            {
            }
        }

        public sealed class Common : Enums.LangResources.Common
        {
            private Common()
            {
            }
        }

        public sealed class Errors : Enums.LangResources.Errors
        {
            private Errors()
            {
            }
        }

        public sealed class Friendship : Enums.LangResources.Friendship
        {
            private Friendship()
            {
            }
        }

        public sealed class Game : Enums.LangResources.Game
        {
            private Game()
            {
            }
        }

        public sealed class Items : Enums.LangResources.Items
        {
            private Items()
            {
            }
        }

        public sealed class Messages : Enums.LangResources.Messages
        {
            private Messages()
            {
            }
        }

        public sealed class Mobs : Enums.LangResources.Mobs
        {
            private Mobs()
            {
            }
        }

        public sealed class Options : Enums.LangResources.Options
        {
            private Options()
            {
            }
        }

        public sealed class ParentalControl : Enums.LangResources.ParentalControl
        {
            private ParentalControl()
            {
            }
        }

        public sealed class Potions : Enums.LangResources.Potions
        {
            private Potions()
            {
            }
        }

        public sealed class Skins : Enums.LangResources.Skins
        {
            private Skins()
            {
            }
        }

        public sealed class Store : Enums.LangResources.Store
        {
            private Store()
            {
            }
        }

        public sealed class Survival : Enums.LangResources.Survival
        {
            private Survival()
            {
            }
        }

        public sealed class Tutorial : Enums.LangResources.Tutorial
        {
            private Tutorial()
            {
            }
        }

        public sealed class Windows : Enums.LangResources.Windows
        {
            private Windows()
            {
            }
        }
    }
}
