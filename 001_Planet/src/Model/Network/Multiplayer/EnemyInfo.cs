/*
 * Holds what is known about another player: id, name, optional skin, held item, armor, life and
 * burning state, status effects, friendship and online status. Nullable fields may be left unset.
 * Instances sort by name with ordinal, case-insensitive comparison; null sorts first, and
 * comparing with any other type throws.
 */
using System;
using Planet.Enums;
using protocol;


namespace Planet.Model.Network.Multiplayer
{
    public class EnemyInfo : IComparable
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public int? SkinId { get; set; }
        public EnemyPosition MpPosition { get; set; }
        public int? ItemId { get; set; }
        public short? ItemMetadata { get; set; }
        public pArmor Armor { get; set; }
        public bool? Alive { get; set; }
        public bool? IsBurning { get; set; }
        public System.Collections.Generic.List<pStatusEffect> StatusEffectsList { get; set; }
        public FriendshipStatus FriendshipStatus { get; set; }
        public bool IsOnline { get; set; }

        public int CompareTo(object obj)
        {
            if (obj == null) return 1;

            EnemyInfo otherPlayerInfo = obj as EnemyInfo;
            if (otherPlayerInfo != null)
                return String.Compare(Name, otherPlayerInfo.Name, StringComparison.OrdinalIgnoreCase);
            throw new ArgumentException("Object is not PlayerInfo");
        }
    }
}
