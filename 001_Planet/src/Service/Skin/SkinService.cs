/*
 * Builds the pack and skin tables from the store's exchange list and answers lookups from them.
 * Initialize picks the default pack, which is the last DefaultExchangeStoreItem among the packs or
 * else the first pack, and adds it before the other packs. It then files each skin under its
 * parent pack or the default one. Lookups scan the per-pack skin lists, and the texture offset
 * combines the pack found with the skin's place in that pack's list. Skins, SkinsPacks and the
 * default pack are the shared state, so lookups before Initialize find no pack.
 */
using System.Collections.Generic;
using System.Linq;
using Planet.Enums.Store;
using Planet.Model.Atlas;
using Planet.Model.Store;
using Planet.Tools;
using UnityEngine;

namespace Planet.Service.Skin
{
    /// <summary>
    /// Groups the store's skins under their packs. A skin whose parent is no known pack (the
    /// client's own skins) belongs to the default pack. In a pack texture the skins stand in rows
    /// of SkinsPerRow cells, in the order the store lists them.
    /// </summary>
    public class SkinService : ISkinService
    {
        private const int SkinsPerRow = 8;
        private const int SkinRows = 4;

        private readonly IAtlasResources _atlasResources;

        private IExchangeStoreItem _defaultSkinPack;

        public SkinService(IAtlasResources atlasResources)
        {
            _atlasResources = atlasResources;

            Skins = new Dictionary<int, List<IExchangeStoreItem>>();
            SkinsPacks = new Dictionary<int, IExchangeStoreItem>();
        }

        public Dictionary<int, List<IExchangeStoreItem>> Skins { get; private set; }

        public Dictionary<int, IExchangeStoreItem> SkinsPacks { get; private set; }

        public Couple<Texture2D, Vector2> GetSkinPackAndOffsetBySkinId(int skinId)
        {
            IExchangeStoreItem skinPack = GetSkinPackBySkinId(skinId);
            Texture2D texture = skinPack != null ? _atlasResources.GetSkinTextureByName(skinPack.Key) : null;

            int index = 0;
            List<IExchangeStoreItem> skins;
            if (skinPack != null && Skins.TryGetValue(skinPack.Id, out skins))
            {
                // FindIndex gives -1 for a skin the pack doesn't list, such as an unknown skin
                // sent to the default pack; Max turns that into the first cell.
                index = System.Math.Max(0, skins.FindIndex(s => s.Id == skinId));
            }

            // The column over 8 gives x and the row over 4 gives y: index 11 is column 3, row 1,
            // so (0.375, 0.25); index 35 is row 4, which wraps to row 0, so (0.375, 0).
            var offset = new Vector2((float) (index % SkinsPerRow) / SkinsPerRow,
                (float) (index / SkinsPerRow % SkinRows) / SkinRows);

            return new Couple<Texture2D, Vector2>(texture, offset);
        }

        public IExchangeStoreItem GetSkinPackBySkinId(int skinId)
        {
            foreach (KeyValuePair<int, List<IExchangeStoreItem>> pair in Skins)
            {
                if (pair.Value.Any(s => s.Id == skinId))
                {
                    // Initialize gives Skins and SkinsPacks the same keys together, so this index
                    // finds the pack.
                    return SkinsPacks[pair.Key];
                }
            }

            // Null before Initialize, or when the exchange list held no pack.
            return _defaultSkinPack;
        }

        public string GetSkinPackSpriteNameBySkinId(int skinId)
        {
            IExchangeStoreItem skinPack = GetSkinPackBySkinId(skinId);
            return skinPack != null ? skinPack.Sprite : string.Empty;
        }

        public List<IExchangeStoreItem> GetSkinsBySkinPackId(int skinPackId)
        {
            List<IExchangeStoreItem> skins;
            // An unknown pack id gets a new empty list that isn't stored, so adding to it changes
            // nothing here.
            return Skins.TryGetValue(skinPackId, out skins) ? skins : new List<IExchangeStoreItem>();
        }

        public void Initialize(List<IExchangeStoreItem> exchanges)
        {
            SkinsPacks.Clear();
            Skins.Clear();
            _defaultSkinPack = null;

            foreach (IExchangeStoreItem pack in exchanges.Where(e => e.Type == ClientExchangeType.SkinPack))
            {
                if (_defaultSkinPack == null || pack is DefaultExchangeStoreItem)
                {
                    _defaultSkinPack = pack;
                }
            }

            // The default pack leads the list, the server's packs follow in store order.
            if (_defaultSkinPack != null)
            {
                SkinsPacks.Add(_defaultSkinPack.Id, _defaultSkinPack);
                Skins.Add(_defaultSkinPack.Id, new List<IExchangeStoreItem>());
            }

            foreach (IExchangeStoreItem pack in exchanges.Where(e => e.Type == ClientExchangeType.SkinPack && e != _defaultSkinPack))
            {
                // The indexer, unlike Add, keeps the last pack when an id repeats instead of
                // throwing.
                SkinsPacks[pack.Id] = pack;
                Skins[pack.Id] = new List<IExchangeStoreItem>();
            }

            foreach (IExchangeStoreItem skin in exchanges.Where(e => e.Type == ClientExchangeType.Skin))
            {
                // With no default pack the skin's own ParentId is kept, which no pack holds, so
                // the skin is skipped below.
                int packId = Skins.ContainsKey(skin.ParentId) ? skin.ParentId : (_defaultSkinPack != null ? _defaultSkinPack.Id : skin.ParentId);
                List<IExchangeStoreItem> skins;
                if (!Skins.TryGetValue(packId, out skins))
                {
                    continue;
                }

                skins.Add(skin);
            }
        }
    }
}
