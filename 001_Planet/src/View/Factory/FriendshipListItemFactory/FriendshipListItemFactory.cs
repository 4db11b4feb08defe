/*
 * Builds friendship list rows from the pooled base factory and gives each row the skin-pack icon
 * of the user it shows. The skin id comes from the bound UserInfo and is mapped to a sprite name
 * through the injected skin service. A value of the wrong type is logged and the row is still
 * returned, just without an icon.
 */
using Ninject;
using Planet.Enums.View;
using Planet.Model.View.Friendship;
using Planet.Service.Skin;
using Planet.Tools;
using Planet.View.FriendshipListItem.Friendship;
using Uniject;

namespace Planet.View.Factory.FriendshipListItemFactory
{
    internal class FriendshipListItemFactory : ListItemFactory<IFriendshipListItem>, IFriendshipListItemFactory
    {
        private readonly ISkinService _skinService;

        public FriendshipListItemFactory(IKernel kernel, ISkinService skinService) : base(kernel)
        {
            _skinService = skinService;
        }

        public override IFriendshipListItem CreateListItem(ITransform parent, string name, string text, object value, FontType fontType,
            UIScrollView uiScrollView, int itemsWidth, bool putToTop = false)
        {
            var listItem = base.CreateListItem(parent, name, text, value, fontType, uiScrollView, itemsWidth, putToTop);

            // The soft cast gives null for a null value or any other type, which leads to the
            // error branch instead of an exception.
            var item = value as UserInfo;
            if (item == null)
            {
                SLogger.LogError(SLogger.LogComponents.Friendship, "value as FriendInfo == null");
            }
            else
            {
                // Only this branch sets the icon, so a row built from a bad value keeps whatever
                // sprite it already had.
                listItem.SetIconSpriteName(_skinService.GetSkinPackSpriteNameBySkinId(item.Skin));
            }

            return listItem;
        }
    }
}
