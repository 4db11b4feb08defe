using System.Collections.Generic;
using Planet.Model.Store;
using Planet.Tools;
using UnityEngine;

namespace Planet.Service.Skin
{
    /// <summary>
    /// Skin packs and the skins in each, as the store lists them, and where a skin sits in its
    /// pack's texture.
    /// </summary>
    public interface ISkinService
    {
        /// <summary>
        /// Skins of each pack, keyed by pack id.
        /// </summary>
        Dictionary<int, List<IExchangeStoreItem>> Skins { get; }

        /// <summary>
        /// Packs keyed by id, the client's default pack first.
        /// </summary>
        Dictionary<int, IExchangeStoreItem> SkinsPacks { get; }

        /// <summary>
        /// The pack's texture and the skin's offset in it (texture coordinates, 0 to 1).
        /// </summary>
        Couple<Texture2D, Vector2> GetSkinPackAndOffsetBySkinId(int skinId);

        /// <summary>
        /// The pack holding the skin; an unknown skin belongs to the default pack.
        /// </summary>
        IExchangeStoreItem GetSkinPackBySkinId(int skinId);

        string GetSkinPackSpriteNameBySkinId(int skinId);

        List<IExchangeStoreItem> GetSkinsBySkinPackId(int skinPackId);

        /// <summary>
        /// Rebuilds packs and skins from the store's full exchange list.
        /// </summary>
        void Initialize(List<IExchangeStoreItem> exchanges);
    }
}
