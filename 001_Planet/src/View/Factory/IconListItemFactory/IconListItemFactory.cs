/*
 * Builds icon list rows for enemies from the pooled base factory. When the bound value is a pair
 * of EnemyInfo and map position, and the enemy has a skin id, the row's icon is set to that skin's
 * sprite name from the skin service. Any other value, including null, leaves the icon untouched
 * and raises no error.
 */
using Ninject;
using Planet.Enums.View;
using Planet.Model.Network.Multiplayer;
using Planet.Service.Skin;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.View.Game.Shared.ListItem.IconListItem;
using Uniject;

namespace Planet.View.Factory.IconListItemFactory
{
    internal class IconListItemFactory : ListItemFactory<IIconListItem>, IIconListItemFactory
    {
        private readonly ISkinService _skinService;

        public IconListItemFactory(IKernel kernel, ISkinService skinService) : base(kernel)
        {
            _skinService = skinService;
        }

        public override IIconListItem CreateListItem(ITransform parent, string name, string text, object value, FontType fontType,
            UIScrollView uiScrollView, int itemsWidth, bool putToTop = false)
        {
            var listItem = base.CreateListItem(parent, name, text, value, fontType, uiScrollView, itemsWidth, putToTop);

            // A null value or another type gives null here and skips the icon without logging.
            var enemyInfo = value as Couple<EnemyInfo, Vector2i>;
            if (enemyInfo != null)
            {
                // An enemy with no skin id keeps the row's current icon.
                if (enemyInfo.First.SkinId.HasValue)
                {
                    listItem.SetIconSpriteName(_skinService.GetSkinPackSpriteNameBySkinId(enemyInfo.First.SkinId.Value));
                }
            }

            return listItem;
        }
    }
}
