/*
 * A purchase window for a skin pack that previews the skin on a player icon the user can spin by
 * dragging with the left mouse button. It hooks the event service's per-frame Update in the
 * constructor and only rotates while the window is shown.
 */
using Planet.Enums;
using Planet.Model.Store;
using Planet.View.Shared.PlayerIcon;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Store.BuyStoreItemWindow
{
    internal sealed class BuySkinItemWindowView : Shared.Windows.DialogWindow.DialogWindowView,
        IBuySkinItemWindowView
    {
        public BuySkinItemWindowView(
            [Resource("Prefabs/View/Store/SkinList/BuySkinItemWindow", ScenePath = "UI Root/ModalWindowsPanel")] TestableGameObject obj,
            UIRootInheritor.IUIRootInheritor inheritor, IUnityEventService eventService) : base(obj, inheritor)
        {
            // Moves the window 200 units along negative z.
            Position = Vector3.back*200;
            eventService.Update += EventServiceOnUpdate;
        }

        [Specify("InnerBackground/PlayerIcon", CreateIfMissing = true)] private PlayerIcon _playerIcon;
        [Specify("InnerBackground/PriceLabel")] private UILabel _priceLabel;
        [Specify] protected override UISprite Background { get; set; }
        private const float RotationSpeed = -1000;

        /// <summary>
        /// The item name becomes the window title with no message text, and the buttons read Buy
        /// and Close.
        /// </summary>
        public void Show(IExchangeStoreItem exchangeStoreItem, Texture2D skinPackTexture, Vector2 textureOffset)
        {
            _priceLabel.text = exchangeStoreItem.PriceString;
            SetParameters(exchangeStoreItem.Name, null, LangResources.Store.Buy, LangResources.Windows.Close);
            _playerIcon.Initialize(skinPackTexture, textureOffset);
        }

        /// <summary>
        /// Each frame while shown and the left button is held, the icon turns by horizontal mouse
        /// movement times RotationSpeed times frame time. For example, 0.5 × -1000 × 0.02 = -10.
        /// </summary>
        private void EventServiceOnUpdate()
        {
            if (!IsShown)
                return;
            if (Input.GetMouseButton(0))
                _playerIcon.Rotate(Input.GetAxis("Mouse X")*RotationSpeed*Time.deltaTime);
        }
    }
}
