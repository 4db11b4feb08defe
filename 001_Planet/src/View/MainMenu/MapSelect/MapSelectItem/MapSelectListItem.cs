/*
 * Shows one MapType as an entry in the map selection list, with a picture loaded from Resources by
 * the enum's name plus a localized name and description. The constructor subscribes to the
 * localization service's change event, so both labels are re-read when the language changes.
 * Initialize must run first, because it stores the MapType that UpdateLocalization later reads
 * back.
 */
using Planet.Enums;
using Planet.Enums.View;
using Planet.Service.Localization;
using Planet.Tools.NGUIExtensions;
using Planet.Tools.Pool;
using Planet.View.Game.Shared;
using Planet.View.Game.Shared.ListItem;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.MainMenu.MapSelect.MapSelectItem
{
    internal class MapSelectListItem : ListItem, IMapSelectListItem
    {
        [Specify("Image")]
        private UITexture _image;

        [Specify("Description/DescriptionLabel")]
        private UILabel _label;

        [Specify("Description/NameLabel")]
        protected override UILabel Label { get; set; }

        private readonly ILocalizationService _localizationService;

        public MapSelectListItem([Uniject.Impl.Resource("Prefabs/View/MainMenu/MapSelect/MapSelectListItem")] Uniject.TestableGameObject obj,
            [Uniject.Impl.Resource("Fonts/TTF/Arial")] Font unityFont, [Uniject.Impl.Resource("Fonts/MolotFont")] UIFont nguiFont, ILocalizationService localizationService)
            : base(obj, unityFont, nguiFont)
        {
            _localizationService = localizationService;
            _localizationService.LocalizationChanged += LocalizationServiceOnLocalizationChanged;
        }

        public void Initialize(UnityTransform parent, MapType value, UIScrollView uiScrollView)
        {
            _image.mainTexture = Resources.Load<Texture2D>(string.Format("Images/MapType/{0}", value));
            // The MapType is passed as the item's stored value, which GetValue<MapType> returns in
            // UpdateLocalization.
            base.Initialize(parent, value.ToString(), null, value, FontType.NGUI, uiScrollView);
            // Fills the labels right away instead of waiting for a language change.
            UpdateLocalization();
        }

        public void SetSize(Vector2 vector2)
        {
            Background.SetVector2Scale(vector2);
        }

        private void LocalizationServiceOnLocalizationChanged()
        {
            UpdateLocalization();
        }

        private void UpdateLocalization()
        {
            var type = GetValue<MapType>();
            // The description key is the enum name followed by "Description", looked up in the
            // "MainMenu" section.
            _label.text = LangResources.Get(string.Format("{0}Description", type), "MainMenu");
            Label.text = LangResources.Get(type.ToString(), "MainMenu");
        }
    }
}
