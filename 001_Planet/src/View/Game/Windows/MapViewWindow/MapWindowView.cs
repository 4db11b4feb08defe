/*
 * A map window whose X and Z inputs hold the point to teleport to, kept in step with the last map
 * position. Initialize fills the drop-down and then the inputs from the given position. A spawn
 * zone choice rewrites the inputs with the zone's centre but raises nothing. The teleport button
 * parses both inputs and raises the pair, or null when either fails to parse. Every change of X
 * and Z keeps the stored Y; only SetLastMapPosition replaces all three.
 */
using System;
using System.Collections.Generic;
using Planet.Ads;
using Planet.Enums;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.Tools.NGUIExtensions;
using Planet.View.Shared.DropDown;
using Planet.View.Shared.DropDown.DropDownItem;
using Planet.View.UIRootInheritor;
using protocol;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.Windows.MapViewWindow
{
    /// <summary>
    /// Map window: the X and Z coordinates to go to, a spawn zone drop-down that moves them to the
    /// zone's centre, a teleport (start) button and a home button.
    /// </summary>
    internal class MapWindowView : OffsettableView, IMapWindowView
    {
        [Specify]
        private UISprite _background;

        [Specify("BackgroundInner/TopStrip/CloseButton")]
        private UIButtonAdv _closeButton;

        [Specify("BackgroundInner/SpawnZones", CreateIfMissing = true)]
        private ArrowDropDown<pSpawnZone> _dropDown;

        [Specify("BackgroundInner/HomeButton")]
        private UIButtonAdv _homeButton;

        [Specify("BackgroundInner/TopStrip/Label")]
        private UILabel _label;

        [Specify("BackgroundInner/TeleportButton")]
        private UIButtonAdv _teleportButton;

        [Specify("BackgroundInner/Coordinates/X")]
        private UIInput _xInput;

        [Specify("BackgroundInner/Coordinates/Z")]
        private UIInput _zInput;

        /// <summary>
        /// The map's look position: X and Z of its centre, Y its zoom.
        /// </summary>
        private Vector3i _lastMapPosition;

        /// <summary>
        /// Shown in the title by its enum name.
        /// </summary>
        private MapType _mapType;

        public MapWindowView(
            [Resource("Prefabs/View/Game/Windows/MapWindow", ScenePath = "UI Root/Shared")] TestableGameObject obj,
            IUIRootInheritor uiRootInheritor)
            : base(obj)
        {
            _background.SetAnchor(uiRootInheritor.Transform);
            // The click handler still checks the inputs with TryParse, since a value such as an
            // empty one does not parse.
            _xInput.validation = UIInput.Validation.Integer;
            _zInput.validation = UIInput.Validation.Integer;

            _closeButton.Clicked += OnEscapePressed;
            _homeButton.Clicked += HomeButtonOnClicked;
            _teleportButton.Clicked += TeleportButtonOnClicked;
            _dropDown.Clicked += DropDownOnClicked;

            // The drop-down's item parent is handed out so items can be placed under it.
            DropDownTransform = _dropDown.ItemsTransform;
        }

        public event Action HomeButtonClick;
        public event Action<Vector2i?> TeleportButtonClick;

        public ITransform DropDownTransform { get; private set; }

        /// <summary>
        /// X and Z are the last ones set in code or parsed from the inputs; Y stays as
        /// SetLastMapPosition left it.
        /// </summary>
        public Vector3i LastCorrectCoordinates
        {
            get { return _lastMapPosition; }
        }

        public bool ProcessFingerGestures { get; set; }

        public void Initialize(Vector2i position, string teleportButtonText, MapType mapType,
            List<IDropDownItem<pSpawnZone>> list, pSpawnZone selectedSpawnZone)
        {
            _mapType = mapType;
            _teleportButton.Text = teleportButtonText;
            // The list opens below the drop-down's button.
            _dropDown.Initialize(list, UIPopupList.Position.Below);
            if (selectedSpawnZone != null)
            {
                // A zone with no languages passes an empty string for the country prefix;
                // otherwise only the first language is used, so languages [a, b] give the prefix
                // of a.
                _dropDown.Update(selectedSpawnZone, Tools.Tools.GetCountryPrefix(selectedSpawnZone.language.Count > 0
                    ? selectedSpawnZone.language[0]
                    : string.Empty), selectedSpawnZone.name);
            }
            // This also sets X and Z of the last map position while keeping its Y.
            SetCoordinates(position.X, position.Z);
            UpdateLocalization();
        }

        public void SetLastMapPosition(Vector3i lastMapPosition)
        {
            _lastMapPosition = lastMapPosition;
        }

        protected override List<OriginalAnchor> GetOriginalAnchors(AdsManager.OffsetDirection offsetDirection)
        {
            return new List<OriginalAnchor>
                {
                    new OriginalAnchor(_background, true)
                };
        }

        protected override void UpdateLocalization()
        {
            // The map type is appended by its enum name in brackets after the localized title.
            _label.text = LangResources.Common.Map + " (" + _mapType + ")";
            base.UpdateLocalization();
        }

        private void DropDownOnClicked(pSpawnZone zone)
        {
            _dropDown.Update(zone, Tools.Tools.GetCountryPrefix(zone.language.Count > 0 ? zone.language[0] : string.Empty),
                zone.name);
            // Choosing a zone only fills the inputs; nothing is raised until the teleport button
            // is clicked.
            SetCoordinates(zone.center.x, zone.center.z);
        }

        private void HomeButtonOnClicked()
        {
            var handler = HomeButtonClick;
            if (handler != null) handler();
        }

        /// <summary>
        /// Sends the typed coordinates; coordinates that do not read as whole numbers send none.
        /// Readable ones become the last correct map position.
        /// </summary>
        private void TeleportButtonOnClicked()
        {
            int x, z;
            Vector2i? coordinates = null;
            // Both inputs must parse: X "12" with Z "abc" raises null and leaves the last map
            // position as it was.
            if (int.TryParse(_xInput.value, out x) && int.TryParse(_zInput.value, out z))
            {
                coordinates = new Vector2i(x, z);
                // Y, the zoom, is carried over from the stored position.
                _lastMapPosition = new Vector3i(x, _lastMapPosition.Y, z);
            }
            var handler = TeleportButtonClick;
            if (handler != null) handler(coordinates);
        }

        private void SetCoordinates(int x, int z)
        {
            _xInput.value = x.ToString();
            _zInput.value = z.ToString();
            // Setting the inputs from code also moves the stored position, so it matches what the
            // inputs show.
            _lastMapPosition = new Vector3i(x, _lastMapPosition.Y, z);
        }
    }
}
